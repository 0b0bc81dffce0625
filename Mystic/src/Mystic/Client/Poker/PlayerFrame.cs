/*
 * Draws one seat at a card table as a user control: the player's name, chip count, avatar, rank
 * badge, hole cards, dealer or winner marker and a pulsing turn highlight, all on a rounded
 * gradient panel. Callers drive it through property setters such as EmptySeat, PlayerName,
 * PlayerBits, ChipCount, IsFolded, IsActiveTurn and FramePosition, and through methods such as
 * SetHoleCards, SetCardBacksVisible and ShowMiniHand, which restyle the child controls directly.
 * PlayerName and PlayerBits both lead into DownloadToon, whose asynchronous avatar load finishes
 * in pictureToon_LoadCompleted. The timed effects (turn pulse, caption fade, chip count-up,
 * mini-hand preview and Show button) each run on a System.Timers.Timer and bring their UI changes
 * back to the UI thread. FourCardDisplay has to be set before FramePosition, because the layout
 * reads it at assignment.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Mystic.Client.Poker.Properties;
using Mystic.UICommon;
using Mystic.Utility;

#endregion

namespace Mystic.Client.Poker
{
    /// <summary>
    /// The layout numbers below assume the 366 by 134 control and the 169 by 58 alphaPanel that
    /// InitializeComponent creates.
    /// </summary>
    public class PlayerFrame : UserControl
    {
        /// <summary>
        /// Selected per seat by the caller and read only by the FramePosition setter. Right and
        /// RightBottom place the avatar to the right of the panel, and the other values place it on
        /// the left.
        /// </summary>
        public enum FrameAlignment
        {
            Left = 0,
            Right = 1,
            Top = 2,
            Bottom = 3,
            RightBottom = 4,
        }

        /// <summary>
        /// Each flag is a distinct power of two so PlayerBits can combine several. For example, 66
        /// means Platinum and LadderChampion.
        /// </summary>
        [Flags]
        public enum FrameFlags
        {
            Gold = 1,
            Platinum = 2,
            /// <summary>
            /// TournamentDirector, Sysop and SuperSysop all select the same palm badge in
            /// LoadPlayerBitImages.
            /// </summary>
            TournamentDirector = 4,
            Sysop = 8,
            SuperSysop = 16,
            VIP = 32,
            LadderChampion = 64,
        }
        
        /// <summary>
        /// Raised by buttonSit_Click with null EventArgs.
        /// </summary>
        public event EventHandler RequestSeat;
        /// <summary>
        /// Raised through RaiseEvent by buttonNoMuck_Click with null EventArgs.
        /// </summary>
        public event EventHandler RequestNoMuck;
        private bool _isDealer = false;
        private bool _isFolded;
        private bool _isActiveTurn = false;
        /// <summary>
        /// Drives only the turn pulse. The other timed effects create their own one-shot timers,
        /// and this one is disposed in Dispose.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// The pulse's current GradientStartAlpha, which _timer_Elapsed keeps between 45 and 225.
        /// </summary>
        private int highlightAlphaBottom;
        /// <summary>
        /// Direction of the pulse. StartTimer sets it to true while the value is already at the
        /// top, so the first tick only flips it.
        /// </summary>
        private bool increasingAlpha;
        private FrameAlignment _framePosition = FrameAlignment.Left;
        private string _playerName;
        private bool _emptySeat = true;
        /// <summary>
        /// Becomes true only after a successful load in pictureToon_LoadCompleted.
        /// </summary>
        private bool _toonDownloaded;
        private bool _fourCardDisplay = false;
        private Bitmap _playerImage = null;
        /// <summary>
        /// Raw FrameFlags bits, which the Is* helpers cast back to the enum.
        /// </summary>
        private int _playerBits;
        private bool IsFading;
        /// <summary>
        /// Last string given to ChipCount, parsed as the starting point of the next count-up.
        /// </summary>
        private string _chipCount = "";
        private bool CardBacksVisible;
        /// <summary>
        /// The same array that was passed to SetHoleCards, not a copy; null while backs are shown
        /// or the cards are hidden.
        /// </summary>
        private string[] visibleCards;

        private System.ComponentModel.IContainer components = null;
        private PictureBox holeCard1;
        private PictureBox holeCard2;
        /// <summary>
        /// Visible only while EmptySeat is true, and hidden again on click.
        /// </summary>
        private GelButton buttonSit;
        private PictureBox pictureToon;
        private Panel panelToon;
        private AlphaGradientPanel alphaPanel;
        private Label labelChipCount;
        private Label labelPlayerName;
        private Label labelAction;
        /// <summary>
        /// Labelled "Show" and made visible for a short time by MuckQuery.
        /// </summary>
        private GelButton buttonNoMuck;
        private PictureBox holeCard3;
        private PictureBox holeCard4;
        /// <summary>
        /// Holds the ten mini-card boxes in two rows of five. Its Visible flag also makes a second
        /// ShowMiniHand call return early while a preview is on screen.
        /// </summary>
        private FlowLayoutPanel flowLayoutMiniHand;
        private PictureBox pictureBoxCard1;
        private PictureBox pictureBoxCard2;
        private PictureBox pictureBoxCard3;
        private PictureBox pictureBoxCard4;
        private PictureBox pictureBoxCard5;
        private PictureBox pictureBoxCard6;
        private PictureBox pictureBoxCard7;
        private PictureBox pictureBoxCard8;
        private PictureBox pictureBoxCard9;
        private PictureBox pictureBoxCard10;


        /// <summary>
        /// These defaults match the CornflowerBlue gradient start from the designer. SetColorTheme
        /// replaces all three.
        /// </summary>
        public PlayerFrame()
        {
            InitializeComponent();
            OverrideColor = Color.CornflowerBlue;
            OverrideTurnColor = Color.Red;
            OverrideFontColor = Color.White;
            // Elapsed is hooked only once, here. StartTimer and StopTimer just start and stop the
            // same timer.
            _timer.Elapsed += _timer_Elapsed;
            // Ticks run on the UI thread, in order with StopTimer and the reset it is followed by.
            _timer.SynchronizingObject = this;
        }
        
        /// <summary>
        /// Gradient start when idle, and gradient end during the player's turn.
        /// </summary>
        public Color OverrideColor { get; set; }
        /// <summary>
        /// Gradient start during the player's turn. This is the colour whose alpha the pulse
        /// animates.
        /// </summary>
        public Color OverrideTurnColor { get; set; }
        /// <summary>
        /// Applied by SetColorTheme to both buttons, the caption and the panel.
        /// </summary>
        public Color OverrideFontColor { get; set; }

        /// <summary>
        /// Shows cards 3 and 4 only on a change from two to four cards. It moves holeCard2 only
        /// when set to false, and then only to the two-card position. Reassign FramePosition
        /// afterwards to get the four-card spacing.
        /// </summary>
        public bool FourCardDisplay
        {
            get { return _fourCardDisplay; }
            set
            {
                if (!value)
                {
                    holeCard3.Visible = false;
                    holeCard4.Visible = false;
                    holeCard2.Location = new Point(153, 55);
                }
                else
                {
                    // Only a change from false to true shows the boxes. Setting true a second time
                    // does not show cards that were hidden in between.
                    if (!_fourCardDisplay)
                    {
                        holeCard4.Visible = true;
                        holeCard3.Visible = true;
                        holeCard2.Visible = true;
                        holeCard1.Visible = true;
                    }
                }
                _fourCardDisplay = value;
            }
        }

       
        /// <summary>
        /// Writes the same image into pictureToon, so GetToon returns it. A null value hides the
        /// picture box but leaves panelToon as it is.
        /// </summary>
        public Bitmap PlayerImage
        {
            get { return _playerImage; }
            set
            {
                _playerImage = value;
                pictureToon.Image = value;
                pictureToon.Visible = (value != null);
            }
        }

        /// <summary>
        /// Every assignment acts, even an unchanged one. Setting true again calls StartTimer, which
        /// puts the pulse back at 225.
        /// </summary>
        public bool IsActiveTurn
        {
            get { return _isActiveTurn; }
            set
            {
                _isActiveTurn = value;
                SetActiveTurn(value);
            }
        }


        /// <summary>
        /// Shows or clears the turn highlight without touching _isActiveTurn, so ShowMiniHand can
        /// drop the pulse while IsActiveTurn still reads true.
        /// </summary>
        private void SetActiveTurn(bool isActiveTurn)
        {
            if (isActiveTurn)
            {
                StartTimer();
                
                alphaPanel.GradientStart = OverrideTurnColor;
                alphaPanel.GradientEnd = OverrideColor;
            }
            else
            {
                StopTimer();
                // The pulse may have stopped mid-cycle, for example at 95, so the start alpha goes
                // back to its resting 225.
                alphaPanel.GradientStartAlpha = 225;
                // A seat that folded during its turn goes back to grey rather than to the theme
                // colour.
                alphaPanel.GradientStart = (IsFolded) ? Color.DarkGray : OverrideColor;
                alphaPanel.GradientEnd = (IsFolded) ? Color.Black : Color.DarkGray;
            }
        }

        /// <summary>
        /// Card backs are never shown for an empty seat or for the seat in the local player's view
        /// position. Clearing visibleCards marks the seat as face down or unseen.
        /// </summary>
        public void SetCardBacksVisible(bool isVisible)
        {
            if (isVisible)
            {
                // Compares this seat's Index with the local player's view position, so that seat
                // keeps whatever faces SetHoleCards gave it.
                if (!EmptySeat && Index != Global.GetViewPosition(Global.MyPlayerNumber))
                {
                    CardBacksVisible = true;
                    holeCard1.Image = Global.GetCardBack();
                    holeCard2.Image = Global.GetCardBack();
                    holeCard1.Visible = true;
                    holeCard2.Visible = true;

                    // Without FourCardDisplay, boxes 3 and 4 keep their current image and
                    // visibility here.
                    if (FourCardDisplay)
                    {
                        holeCard3.Image = Global.GetCardBack();
                        holeCard4.Image = Global.GetCardBack();
                        holeCard3.Visible = true;
                        holeCard4.Visible = true;
                    }

                    visibleCards = null;
                }
            }
            else
            {
                // Hides all four boxes whatever FourCardDisplay is, so no stale third or fourth
                // card stays on screen.
                CardBacksVisible = false;
                holeCard1.Visible = false;
                holeCard2.Visible = false;
                holeCard3.Visible = false;
                holeCard4.Visible = false;
                visibleCards = null;
            }
        }
      

        /// <summary>
        /// SetWinner uses the same Image slot as the dealer button. Clearing IsDealer hides a medal
        /// too, and setting it replaces the medal.
        /// </summary>
        public bool IsDealer
        {
            get { return _isDealer; }
            set
            {
                _isDealer = value;

                // Clearing only zeroes the alpha and keeps the image, so a later SetWinner or a
                // true assignment must supply the image again.
                if (!value)
                    alphaPanel.ImageAlpha = 0;
                else
                {
                    alphaPanel.Image = Resources.dealerbutton;
                    alphaPanel.ImageAlpha = 100;
                }
            }
        }

        public bool IsSmallBlind
        {
            set
            {
            }
        }

        public bool IsFolded
        {
            get { return _isFolded; }
            set
            {
                // This runs before _isFolded changes. Folding hides the hole cards, and unfolding
                // shows backs again.
                SetCardBacksVisible(!value);

                // Sets the same grey pair as SetActiveTurn(false), so the gradient looks the same
                // whichever of the two runs last.
                alphaPanel.GradientStart = (value) ? Color.DarkGray : OverrideColor;
                alphaPanel.GradientEnd = (value) ? Color.Black : Color.DarkGray;
                // Repaints the panel now instead of at the next paint message.
                alphaPanel.Refresh();
                _isFolded = value;
            }
        }

        public bool IsBigBlind
        {
            set
            {
            }
        }


        /// <summary>
        /// Duration is the timer interval in milliseconds, so the default of 1 starts the fade
        /// almost at once. The name and chip labels come back when the fade starts, not when the
        /// caption is hidden.
        /// </summary>
        public void DisplayAction(String Action, int Duration = 1)
        {
            labelChipCount.Visible = false;
            labelPlayerName.Visible = false;
            labelAction.Text = Action;
            labelAction.Visible = true;
            // Each call creates its own one-shot timer, and Enabled = true starts it at once.
            var timer = new System.Timers.Timer { Interval = Duration, Enabled = true };
            timer.Elapsed += (s, e) =>
            {
                // Disabled first so that the handler does its work only once.
                timer.Enabled = false;
                // There is no SynchronizingObject on this timer, so Elapsed runs on a pool thread
                // and the label changes are marshalled with Invoke.
                this.Invoke(() =>
                {
                    FadeLabel(labelAction);
                    labelChipCount.Visible = true;
                    labelPlayerName.Visible = true;
                });
            };

        }

        /// <summary>
        /// Fades the caption's grey level from 5 up to 255 and back down, 5 per 40 ms tick. It
        /// stops once the level falls below 100 on the way down, at 95, after about 82 ticks or 3.3
        /// s. IsFading keeps a second call from starting another fade while one runs.
        /// </summary>
        private void FadeLabel(Label l)
        {
            if (IsFading) return;
            var timer = new System.Timers.Timer { Interval = 40, Enabled = true };
            var alpha = 5;
            var direction = 5;
            IsFading = true;
            timer.Elapsed += (s, e) =>
            {
                
                // alpha and direction live in this closure, so every fade starts again from 5.
                // Invoke goes through the label's own handle.
                l.Invoke(() =>
                {
                    alpha += direction;
                    // This replaces any caption colour set by SetColorTheme with shades of grey.
                    if (alpha > 0) l.ForeColor = Color.FromArgb(255, alpha, alpha, alpha);
                    if (alpha < 100 && direction == -5)
                    {
                        labelAction.Visible = false;
                        IsFading = false;
                        timer.Stop();
                    }
                    if (alpha > 250)
                    {
                        direction = -5;
                        
                    }
                });
            };
        }


        /// <summary>
        /// _playerName is stored before DownloadToon because DownloadToon builds the URL from it. A
        /// changed, non-empty name forces a fresh download even if an earlier avatar loaded. An
        /// empty name only clears the label.
        /// </summary>
        public string PlayerName
        {
            get { return _playerName; }
            set
            {
                // For example, changing from "Ann" to "Bob" downloads, and setting "Bob" again
                // does not.
                if (value != String.Empty && _playerName != value)
                {
                    _playerName = value;
                    DownloadToon(true);
                }
                // An empty name is stored as well, so setting "" and then "Bob" again counts as a
                // change and downloads anew.
                _playerName = value;
                labelPlayerName.Text = value;
            }
        }

        /// <summary>
        /// Without ForceDownload this does nothing once an avatar has loaded. _toonDownloaded is
        /// set only on a successful load, so a failed attempt is retried on the next call.
        /// </summary>
        public void DownloadToon(bool ForceDownload = false)
        {
            // ForceDownload skips only the _toonDownloaded check. An empty name and the rank check
            // below still stop the download.
            if (String.IsNullOrEmpty(_playerName) || (!ForceDownload && _toonDownloaded))
            {
                //Already attempted download
            }
            else
            {
                // Avatars are fetched only for Platinum, Gold, Sysop and SuperSysop bits. Other
                // players keep no avatar, and GetToon falls back to the shadow image.
                if (!IsPlatinumPlayer() && !IsGoldPlayer() && !IsSysop() && !IsSuperSysop())
                    return;

                // The name is lower-cased and trimmed, so " Ann " and "ann" ask for the same file.
                string url = "http://www.cardtable.example/toons/" + _playerName.ToLower().Trim() + ".jpg";               
                // LoadAsync returns at once. The result arrives later in
                // pictureToon_LoadCompleted.
                pictureToon.LoadAsync(url);
            }
        }

        /// <summary>
        /// The first value after the label is empty, as it is at start or after Reset, is shown
        /// directly. Later values animate from the previous _chipCount, so that field must be
        /// updated only after the animation has read it. An empty string leaves the label
        /// unchanged. decimal.Parse uses the current culture.
        /// </summary>
        public string ChipCount
        {
            get { return _chipCount; }
            set
            {
                // value must not be null, because Length is read before anything else.
                if (value.Length > 0)
                {
                    // Whether to animate is decided from the label's text, not from _chipCount, so
                    // clearing the label alone makes the next value show directly.
                    if (labelChipCount.Text.Length == 0)
                        labelChipCount.Text = decimal.Parse(value).ToString("N0");
                    else
                        ChangeChipCountWithAnimation(value);
                }
                _chipCount = value;
            }
        }

        /// <summary>
        /// The two-card form still requires FourCardDisplay to be false, or the array lookup for
        /// cards 3 and 4 runs past its end.
        /// </summary>
        internal void SetHoleCards(string first, string second, bool noAnimation = false)
        {
            SetHoleCards(new[] { first, second }, noAnimation);
        }

        /// <summary>
        /// Cards three and four are used only while FourCardDisplay is true, and are ignored
        /// otherwise.
        /// </summary>
        internal void SetHoleCards(string first, string second, string third, string fourth, bool noAnimation = false)
        {
            SetHoleCards(new[] { first, second, third, fourth }, noAnimation);
        }

        /// <summary>
        /// Each turn restarts from the resting 225 and goes down first, with a 50 ms tick.
        /// </summary>
        public void StartTimer()
        {
            increasingAlpha = true;
            highlightAlphaBottom = 225;
            _timer.Interval = 50;
            _timer.Start();
        }

        /// <summary>
        /// Drives the turn pulse on GradientStartAlpha. It moves 10 per 50 ms tick between 225 and
        /// 45, with one extra tick at each end to flip direction. A full cycle is 18 down, 1 flip,
        /// 18 up and 1 flip, so 38 ticks, about 1.9 s. The first tick after StartTimer only flips,
        /// because the value starts at 225.
        /// </summary>
        void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A tick queued before StopTimer leaves the reset alpha alone.
            if (!_timer.Enabled) return;
            // Trace from the start: the first tick flips at 225, then ticks go 215, 205 and on
            // down to 45, flip, then 55 and on up to 225.
            if (increasingAlpha)
            {
                if (225 <= highlightAlphaBottom)
                {
                    increasingAlpha = false;
                }
                else
                {
                    highlightAlphaBottom += 10;
                    alphaPanel.GradientStartAlpha = highlightAlphaBottom;
                }
            }
            else
            {
                if (50 >= highlightAlphaBottom)
                {
                    increasingAlpha = true;
                }
                else
                {
                    highlightAlphaBottom -= 10;
                    alphaPanel.GradientStartAlpha = highlightAlphaBottom;
                }
            }

            // Repainted after the tick: under Mono, invalidating a double-buffered control from
            // another thread corrupts its back buffer, and a tick raised before the handle exists
            // runs on the timer's thread.
            if (IsHandleCreated) BeginInvoke(new Action(Invalidate));
        }

        /// <summary>
        /// Only stops the timer. Putting the alpha back to rest is done by SetActiveTurn.
        /// </summary>
        public void StopTimer()
        {
            _timer.Stop();
        }

        /// <summary>
        /// Places the avatar, panel, hole cards and sit button for the seat's side of the table.
        /// The Bottom variants put the cards above the panel at Y 1. Card spacing depends on
        /// FourCardDisplay as it is at the time of assignment, so set FourCardDisplay first.
        /// </summary>
        public FrameAlignment FramePosition
        {
            get { return _framePosition; }
            set
            {
                // Stored before the switch. An enum value outside the five cases moves nothing
                // except centring the sit button.
                _framePosition = value;
                switch (_framePosition)
                {
                    // The avatar is at X 0 and the panel at 71, to its right.
                    case FrameAlignment.Left:
                        alphaPanel.Location = new Point(71, 1);
                        panelToon.Location = new Point(0, 1);
                        holeCard1.Location = new Point(97, 60);
                        buttonSit.Location = new Point(buttonSit.Left, 57);
                        if (FourCardDisplay)
                        {
                            holeCard2.Location = new Point(122, 60);
                            holeCard3.Location = new Point(147, 60);
                            holeCard4.Location = new Point(172, 60);
                        }
                        else
                        {
                            holeCard2.Location = new Point(153, 60);
                        }
                        break;

                    case FrameAlignment.Right:
                        alphaPanel.Location = new Point(0, 1);
                        // The avatar goes 2 px right of the panel, at 0 + 169 + 2 = 171.
                        panelToon.Location = new Point(alphaPanel.Left + alphaPanel.Width + 2, 1);
                        holeCard1.Location = new Point(37, 60);
                        buttonSit.Location = new Point(buttonSit.Left/2, 60);
                        if (FourCardDisplay)
                        {
                            holeCard2.Location = new Point(62, 60);
                            holeCard3.Location = new Point(84, 60);
                            holeCard4.Location = new Point(106, 60);
                        }
                        else
                        {
                            holeCard2.Location = new Point(93, 60);
                        }
                        break;

                    case FrameAlignment.Top:
                        alphaPanel.Location = new Point(63, 1);
                        // The avatar sits 15 px lower than the panel (Y 16 against Y 1).
                        panelToon.Location = new Point(0, 16);
                        holeCard1.Location = new Point(97, 60);
                        if (FourCardDisplay)
                        {
                            holeCard2.Location = new Point(122, 60);
                            holeCard3.Location = new Point(147, 60);
                            holeCard4.Location = new Point(172, 60);
                        }
                        else
                        {
                            holeCard2.Location = new Point(153, 60);
                        }

                        buttonSit.Location = new Point(buttonSit.Left, 70);
                        break;

                    case FrameAlignment.Bottom:
                        // The panel goes down to Y 75 and the avatar to Y 63, below the cards at Y
                        // 1.
                        alphaPanel.Location = new Point(67, 75);
                        panelToon.Location = new Point(0, 63);
                        holeCard1.Location = new Point(97, 1);
                        buttonSit.Location = new Point(buttonSit.Left, 43);
                        if (FourCardDisplay)
                        {
                            holeCard2.Location = new Point(122, 1);
                            holeCard3.Location = new Point(147, 1);
                            holeCard4.Location = new Point(172, 1);
                        }
                        else
                        {
                            holeCard2.Location = new Point(153, 1);
                        }
                        break;

                    case FrameAlignment.RightBottom:
                        alphaPanel.Location = new Point(0, 75);
                        // As in Right, the avatar X is 0 + 169 + 2 = 171, now at the lower Y 63.
                        panelToon.Location = new Point(alphaPanel.Left + alphaPanel.Width + 2, 63);
                        holeCard1.Location = new Point(37, 1);
                        buttonSit.Location = new Point(buttonSit.Left/2, 43);
                        if (FourCardDisplay)
                        {
                            holeCard2.Location = new Point(62, 1);
                            holeCard3.Location = new Point(87, 1);
                            holeCard4.Location = new Point(112, 1);
                        }
                        else
                        {
                            holeCard2.Location = new Point(93, 1);
                        }
                        break;
                }

                // Whatever X the switch gave buttonSit, it is centred under alphaPanel here, so
                // only the Y values above take effect. For Left, 71 + 169/2 - 78/2 = 71 + 84 - 39
                // = 116.
                int sitPos = (alphaPanel.Left + (alphaPanel.Width / 2)) - (buttonSit.Width / 2);

                buttonSit.Left = sitPos;

            }
        }

        /// <summary>
        /// "Empty" is shown in the caption only for an empty seat. Name and chip labels are visible
        /// only for an occupied one.
        /// </summary>
        public bool EmptySeat
        {
            get { return _emptySeat; }
            set
            {
                // The sit button follows the flag directly, so it appears again whenever a seat is
                // emptied.
                _emptySeat = value;
                buttonSit.Visible = _emptySeat;
                labelAction.Text = "Empty";
                labelAction.Visible = value;
                // Hiding these labels does not clear them. Reset does that.
                labelChipCount.Visible = !value;
                labelPlayerName.Visible = !value;
            }
        }

        /// <summary>
        /// This seat's position in the view. It is compared with Global.GetViewPosition in
        /// SetCardBacksVisible and with 1 in the peek handlers.
        /// </summary>
        public int Index { get; set; }

        private void buttonSit_Click(object sender, EventArgs e)
        {
            // The button is hidden before RequestSeat is raised, so a second click cannot request
            // the seat twice.
            buttonSit.Visible = false;
            RequestSeat(this, null);
        }

       
        /// <summary>
        /// Clears the label texts but not _chipCount or _playerName. That is why the next ChipCount
        /// shows without animation, and why assigning the same name again does not download.
        /// EmptySeat, IsFolded, FourCardDisplay and FramePosition keep their values.
        /// </summary>
        internal void Reset()
        {
            labelChipCount.Text = "";
            labelPlayerName.Text = "";
            // The PlayerBits setter skips badge loading for 0, so the badge images are cleared
            // explicitly below.
            PlayerBits = 0;
            // This hides only pictureToon, so panelToon is hidden separately on the next line.
            PlayerImage = null;
            panelToon.Visible = false;
            CardBacksVisible = false;
            visibleCards = null;
            holeCard1.Image = null;
            holeCard2.Image = null;
            holeCard3.Image = null;
            holeCard4.Image = null;
            alphaPanel.Image2 = null;
            alphaPanel.Image3 = null;
            // Stops the pulse and sets the resting colours, which stay grey if the seat is still
            // folded.
            SetActiveTurn(false);
            IsDealer = false;
            
        }

        public bool IsAllIn { get; set; }

        public string LastAction { get; set; }

        /// <summary>
        /// Expects at least two entries, or four when FourCardDisplay is set, and indexes them
        /// without a check. Images are cleared and the boxes animated before the faces are loaded,
        /// then animated again once the faces are set.
        /// </summary>
        internal void SetHoleCards(string[] cards, bool noAnimation = false)
        {
            // All boxes are emptied and shown before any animation, so the roll never starts on a
            // stale face or a card back.
            CardBacksVisible = false;
            holeCard1.Image = null;
            holeCard2.Image = null;

            holeCard1.Visible = true;
            holeCard2.Visible = true;

            if (FourCardDisplay)
            {
                holeCard3.Image = null;
                holeCard4.Image = null;
                holeCard3.Visible = true;
                holeCard4.Visible = true;

            }

            if (!noAnimation)
            {
                Common.Animate(holeCard1, Common.Effect.Roll, 1, 180);
                Common.Animate(holeCard2, Common.Effect.Roll, 1, 180);

                if (FourCardDisplay)
                {
                   Common.Animate(holeCard3, Common.Effect.Roll, 1, 180);
                   Common.Animate(holeCard4, Common.Effect.Roll, 1, 180);
                   
                }

               
            }
            
            // Each card string becomes a number through ToInt(0), and Global.GetCard supplies the
            // image for it.
            holeCard1.Image = Global.GetCard(cards[0].ToInt(0));
            holeCard2.Image = Global.GetCard(cards[1].ToInt(0));

            if (FourCardDisplay)
            {
                holeCard3.Image = Global.GetCard(cards[2].ToInt(0));
                holeCard4.Image = Global.GetCard(cards[3].ToInt(0));
                
            }

            if (!noAnimation)
            {
                Common.Animate(holeCard1, Common.Effect.Roll, 50, 180);
                Common.Animate(holeCard2, Common.Effect.Roll, 50, 180);

                if (FourCardDisplay)
                {
                    Common.Animate(holeCard3, Common.Effect.Roll, 50, 180);
                    Common.Animate(holeCard4, Common.Effect.Roll, 50, 180);
                }
               
            }
            else
            {
                // Without animation, Refresh repaints the new faces at once instead of waiting for
                // the next paint.
                holeCard1.Refresh();
                holeCard2.Refresh();

                if (FourCardDisplay)
                {
                    holeCard3.Refresh();
                    holeCard4.Refresh();
                }
            }

            // Stored only after every image has been set, so a lookup that throws leaves the
            // previous value in place.
            visibleCards = cards;
        }

        /// <summary>
        /// Plays the sound first, then slides the whole control with Common.Animate.
        /// </summary>
        internal void Eliminate()
        {
            Global.PlaySound("eliminated.wav");
            Common.Animate(this, Common.Effect.Slide, 15, 180);
        }

        /// <summary>
        /// Uses alpha 100, the same as the dealer button, in the shared Image slot.
        /// </summary>
        public void SetWinner()
        {
            alphaPanel.Image = Resources.medal;
            alphaPanel.ImageAlpha = 100;
        }

        /// <summary>
        /// Each colour string is read as a packed 32-bit ARGB integer. A folded seat keeps its grey
        /// gradient. The Override colours stored here are used by the next SetActiveTurn and
        /// IsFolded change.
        /// </summary>
        internal void SetColorTheme(string colorTheme, string turnColor, string foregroundColor)
        {
            if (!IsFolded)
                alphaPanel.GradientStart = Color.FromArgb(colorTheme.ToInt());
            // The buttons take the theme colour even while the seat is folded.
            buttonSit.GradientBottom = Color.FromArgb(colorTheme.ToInt());
            buttonNoMuck.GradientBottom = Color.FromArgb(colorTheme.ToInt());
            // Stored before the four assignments below, which read it.
            OverrideFontColor = Color.FromArgb(foregroundColor.ToInt());
            OverrideColor = Color.FromArgb(colorTheme.ToInt());
            OverrideTurnColor = Color.FromArgb(turnColor.ToInt());
            buttonNoMuck.ForeColor = OverrideFontColor;
            buttonSit.ForeColor = OverrideFontColor;
            labelAction.ForeColor = OverrideFontColor;
            alphaPanel.ForeColor = OverrideFontColor;
        }

        /// <summary>
        /// LoadAsync reports completion here on the UI thread. On error the whole avatar panel
        /// stays hidden rather than showing ErrorImage.
        /// </summary>
        private void pictureToon_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // On failure _toonDownloaded stays false, so the next DownloadToon tries again.
            if (e.Error != null)
            {
                panelToon.Visible = false;
            }
            else
            {
                panelToon.Visible = true;
                _toonDownloaded = true;
                pictureToon.Visible = true;
            }
        }

        /// <summary>
        /// While folded, the player at Index 1 can hover to peek at the hole cards. Folding only
        /// hid the boxes and kept their images, which makes the peek possible.
        /// </summary>
        private void alphaPanel_MouseEnter(object sender, EventArgs e)
        {
            // Runs only for the seat at Index 1 while folded and with MyPlayerNumber above 0.
            // MouseLeave undoes the same boxes under the same test.
            if (IsFolded && Index == 1 && Global.MyPlayerNumber > 0)
            {
                holeCard1.Visible = true;
                holeCard2.Visible = true;
                if (FourCardDisplay)
                {
                    holeCard3.Visible = true;
                    holeCard4.Visible = true;
                }
            }
        }

        private void alphaPanel_MouseLeave(object sender, EventArgs e)
        {
            // Tested the same way as MouseEnter, so an unfolded seat's cards are never hidden
            // here.
            if (IsFolded && Index == 1 && Global.MyPlayerNumber > 0)
            {
                holeCard1.Visible = false;
                holeCard2.Visible = false;
                if (FourCardDisplay)
                {
                    holeCard3.Visible = false;
                    holeCard4.Visible = false;
                }
            }
        }

        /// <summary>
        /// Callers always get an image: the shadow picture stands in when no avatar is set.
        /// </summary>
        internal Image GetToon()
        {
            if (pictureToon.Image == null)
                return Resources.shadowtoon;
            return pictureToon.Image;

        }

        /// <summary>
        /// Ignored while a preview is already shown or unless exactly five cards are given. The top
        /// row, boxes 1 to 5, shows cards. The second row, boxes 6 to 10, shows lowCards only when
        /// exactly five are given.
        /// </summary>
        public void ShowMiniHand(string[] cards, string[] lowCards)
        {
            if (flowLayoutMiniHand.Visible) return;
            // cards must not be null, because its Length is read.
            if (cards.Length != 5) return;

            // The preview covers the panel, so the turn pulse is stopped while it shows.
            if (IsActiveTurn) SetActiveTurn(false);
            var pcb = new []
                {
                    pictureBoxCard1,
                    pictureBoxCard2,
                    pictureBoxCard3,
                    pictureBoxCard4,
                    pictureBoxCard5
                };
            var plcb = new[]
                {
                    pictureBoxCard6,
                    pictureBoxCard7,
                    pictureBoxCard8,
                    pictureBoxCard9,
                    pictureBoxCard10
                };
            // All ten boxes are hidden first, so low cards from an earlier preview do not remain
            // under a new one that has none.
            foreach (var pb in pcb)
            {
                pb.Visible = false;
            }

            foreach (var pb in plcb)
            {
                pb.Visible = false;
            }

            flowLayoutMiniHand.Visible = true;
            for (int i = 0; i < 5; i++)
            {
                // Each card goes through ToInt(1). The second argument is true when either deck
                // option in Settings is on.
                pcb[i].Image = Tools.GetMiniCard(cards[i].ToInt(1), Settings.Default.EnableGreenBlueCards || Settings.Default.EnableCustomCardDeck);
                pcb[i].Visible = true;
            }

            // With a null list, or one of any other length than five, the second row simply stays
            // hidden.
            if (lowCards != null && lowCards.Length == 5)
            {
                for (int i = 0; i < 5; i++)
                {
                    plcb[i].Image = Tools.GetMiniCard(lowCards[i].ToInt(1), Settings.Default.EnableGreenBlueCards || Settings.Default.EnableCustomCardDeck);
                    plcb[i].Visible = true;
                }
            }

            // The preview hides after 6 s. Invoke throws if the control has been disposed by then,
            // which the catch absorbs.
            var timer = new System.Timers.Timer { Interval = 6000, Enabled = true };
            timer.Elapsed += (s, e) =>
            {
                try
                {
                    // Stopped first, so the timer fires only once.
                    timer.Stop();
                    this.Invoke(() => { flowLayoutMiniHand.Visible = false; });
                }
                catch (Exception)
                {

                }
            }; 
        }

        /// <summary>
        /// Same as the two-list form, but it hides and fills only the top row of boxes.
        /// </summary>
        public void ShowMiniHand(string[] cards)
        {
            if (flowLayoutMiniHand.Visible) return;
            if (cards.Length != 5) return;

            if (IsActiveTurn) SetActiveTurn(false);
            var pcb = new[]
                {
                    pictureBoxCard1,
                    pictureBoxCard2,
                    pictureBoxCard3,
                    pictureBoxCard4,
                    pictureBoxCard5,
                };
            foreach (var pb in pcb)
            {
                pb.Visible = false;
            }

            flowLayoutMiniHand.Visible = true;
            for (int i = 0; i < 5; i++)
            {
                pcb[i].Image = Tools.GetMiniCard(cards[i].ToInt(1), Settings.Default.EnableGreenBlueCards || Settings.Default.EnableCustomCardDeck);
                pcb[i].Visible = true;
            }

            var timer = new System.Timers.Timer { Interval = 6000, Enabled = true };
            timer.Elapsed += (s, e) =>
            {
                try
                {
                    timer.Stop();
                    this.Invoke(() => { flowLayoutMiniHand.Visible = false; });
                }
                catch (Exception)
                {

                }
            }; 
        }

        /// <summary>
        /// Only a positive value that differs from the current one reloads the badge and tries the
        /// avatar download. Zero or a repeat only stores the value.
        /// </summary>
        public int PlayerBits
        {
            get { return _playerBits; }
            set
            {
                // For example, 66 followed by 66 again only stores the value. 0 is stored without
                // clearing the badge, so Reset clears Image2 itself.
                if (value > 0 && value != _playerBits)
                {
                    
                    _playerBits = value;
                    LoadPlayerBitImages();
                    DownloadToon();
                }
                _playerBits = value;
            }
        }

        /// <summary>
        /// Only one badge is shown, in this order: ladder champion, then any staff flag, then
        /// Platinum, then Gold. VIP gets no badge. Bits matching none of these leave the previous
        /// Image2 in place.
        /// </summary>
        private void LoadPlayerBitImages()
        {
            // With bits 9 (Gold and Sysop), the staff test comes first, so the palm badge is shown
            // and the yellow star is not.
            if (IsLadderChampion())
            {
                alphaPanel.Image2 = Resources.goldchip32;
                alphaPanel.ImageAlpha2 = 100;
            }
           else if(IsSuperSysop() || IsSysop() || IsTournamentDirector())
            {
                alphaPanel.Image2 = Resources.palm;
                alphaPanel.ImageAlpha2 = 100;
            }
            else if (IsPlatinumPlayer())
            {
                alphaPanel.Image2 = Resources.star_blue;
                alphaPanel.ImageAlpha2 = 100;
            }
            else if(IsGoldPlayer())
            {
                alphaPanel.Image2 = Resources.star_yellow;
                alphaPanel.ImageAlpha2 = 100;
            }
        }
        
        /// <summary>
        /// Each Is* helper casts the current PlayerBits and tests one flag with HasFlag. All of
        /// them read the field's current value, so the setter stores it before it calls
        /// LoadPlayerBitImages.
        /// </summary>
        private bool IsGoldPlayer()
        {
            var flags = (FrameFlags)PlayerBits;

            return flags.HasFlag(FrameFlags.Gold);
        }

        private bool IsPlatinumPlayer()
        {
            var flags = (FrameFlags)PlayerBits;

			return flags.HasFlag(FrameFlags.Platinum);
        }

        private bool IsSysop()
        {
            var flags = (FrameFlags)PlayerBits;

			return flags.HasFlag(FrameFlags.Sysop);
        }

        private bool IsSuperSysop()
        {
            var flags = (FrameFlags)PlayerBits;

			return flags.HasFlag(FrameFlags.SuperSysop);
        }

        private bool IsLadderChampion()
        {
            var flags = (FrameFlags)PlayerBits;

			return flags.HasFlag(FrameFlags.LadderChampion);
        }

        private bool IsTournamentDirector()
        {
            var flags = (FrameFlags)PlayerBits;

			return flags.HasFlag(FrameFlags.TournamentDirector);
        }

        private bool IsVIP()
        {
            var flags = (FrameFlags)PlayerBits;

			return flags.HasFlag(FrameFlags.VIP);
        }

        /// <summary>
        /// Hidden before raising the event, so one click asks only once.
        /// </summary>
        private void buttonNoMuck_Click(object sender, EventArgs e)
        {
            buttonNoMuck.Visible = false;
            RequestNoMuck.RaiseEvent(this, null);
        }

         /// <summary>
         /// Offers the Show button for 3.5 s, then hides it again on the UI thread.
         /// </summary>
         public void MuckQuery()
         {
             // Each call starts its own 3.5 s timer. Two calls made close together are hidden by
             // whichever timer fires first.
             buttonNoMuck.Visible = true;

             var timer = new System.Timers.Timer { Interval = 3500, Enabled = true };
             timer.Elapsed += (s, ex) =>
             {
                // Disabled first, so the timer fires only once.
                timer.Enabled = false;
                this.Invoke(() => { buttonNoMuck.Visible = false; });
             };
         }

         /// <summary>
         /// Counts the label from the old _chipCount to newValue in 13 roughly equal steps, one
         /// every 30 ms. For example, 1,000 to 2,300 gives a step of 100 and about 13 ticks, or
         /// roughly 0.4 s. The sign of the step picks which comparison ends the count, so falling
         /// stacks stop on reaching or passing the target too.
         /// </summary>
         private void ChangeChipCountWithAnimation(string newValue)
         {
             try
             {

                 // Either parse can throw, for example on text that is not a number in the current
                 // culture. The catch then ends the animation before any timer starts.
                 var value = decimal.Parse(_chipCount);
                 var incrementTo = decimal.Parse(newValue);
                 var diff = incrementTo - value;
                 // For example, 2,300 to 1,000 gives a diff of -1,300 and a step of -100, so ticks
                 // go down 100 at a time.
                 var increments = diff / 13;
                 // A step in the IsBetween(0, 12) range is raised to 13, so a small rise such as
                 // 100, which gives a step near 7.7, moves in larger jumps.
                 if (increments.IsBetween(0, 12)) increments = 13;

                 // Started here, but the finally block below runs first on the UI thread.
                 var timer = new System.Timers.Timer { Interval = 30, Enabled = true };
                 // i starts at the old value. Because the label is written before the step is
                 // added, the first tick shows the old count.
                 decimal i = value;
                 timer.Elapsed += (s, f) =>
                 {
                     // System.Timers.Timer raises Elapsed on a pool thread, so label updates are
                     // marshalled to the UI thread.
                     Invoke(new Action(() =>
                     {
                         // The sign of the step decides which test ends the count. Either test
                         // snaps i to the target, so the last value shown is exact.
                         if (increments >= 0)
                         {
                             if (i >= incrementTo)
                             {
                                 i = incrementTo;
                                 timer.Enabled = false;
                             }
                         }
                         else
                         {
                             if (i <= incrementTo)
                             {
                                 i = incrementTo;
                                 timer.Enabled = false;
                             }
                         }
                         // Trace for 1,000 to 2,300: the ticks show 1,000, 1,100 and so on, and
                         // the tick where i reaches 2,300 shows it and stops the timer.
                         labelChipCount.Text = i.ToString("N0");
                         Invalidate();
                         i += increments;
                     }));
                 };
             }
             catch (Exception)
             {
                 return;
             }
             finally
             {
                 // Runs on every path, success included, so the label shows the target first and
                 // the ticks then count up to it again from the old value.
                 labelChipCount.Text = decimal.Parse(newValue).ToString("N0");
             }
             
         }

        /// <summary>
        /// Wired to both the name label and the chip label, and tested the same way as
        /// alphaPanel_MouseEnter.
        /// </summary>
        private void labelPlayerName_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsFolded && Index == 1 && Global.MyPlayerNumber > 0)
            {
                holeCard1.Visible = true;
                holeCard2.Visible = true;
                if (FourCardDisplay)
                {
                    holeCard3.Visible = true;
                    holeCard4.Visible = true;
                }
            }
        }

        /// <summary>
        /// Also disposes the turn pulse timer, after the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child tree. alphaPanel holds the three labels and the mini-hand panel,
        /// panelToon holds pictureToon, and the hole cards, buttons and both panels sit on the
        /// control itself. Most starting positions here are replaced by the FramePosition setter.
        /// The click, mouse and LoadCompleted handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayerFrame));
            buttonSit = new GelButton();
            buttonNoMuck = new GelButton();
            alphaPanel = new AlphaGradientPanel();
            flowLayoutMiniHand = new FlowLayoutPanel();
            pictureBoxCard1 = new PictureBox();
            pictureBoxCard2 = new PictureBox();
            pictureBoxCard3 = new PictureBox();
            pictureBoxCard4 = new PictureBox();
            pictureBoxCard5 = new PictureBox();
            pictureBoxCard6 = new PictureBox();
            pictureBoxCard7 = new PictureBox();
            pictureBoxCard8 = new PictureBox();
            pictureBoxCard9 = new PictureBox();
            pictureBoxCard10 = new PictureBox();
            labelAction = new Label();
            labelChipCount = new Label();
            labelPlayerName = new Label();
            panelToon = new Panel();
            pictureToon = new PictureBox();
            holeCard4 = new PictureBox();
            holeCard3 = new PictureBox();
            holeCard2 = new PictureBox();
            holeCard1 = new PictureBox();
            alphaPanel.SuspendLayout();
            flowLayoutMiniHand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard10).BeginInit();
            panelToon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureToon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)holeCard4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)holeCard3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)holeCard2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)holeCard1).BeginInit();
            SuspendLayout();
            // 
            // buttonSit
            // 
            buttonSit.CheckBoxMode = false;
            buttonSit.DisableHighlightEffects = false;
            buttonSit.Font = new Font("Rockwell Condensed", 9.75F, FontStyle.Bold);
            buttonSit.ImageSize = new Size(0, 0);
            buttonSit.IsChecked = false;
            buttonSit.Location = new Point(97, 70);
            buttonSit.Name = "buttonSit";
            buttonSit.Size = new Size(78, 27);
            buttonSit.StretchImage = false;
            buttonSit.TabIndex = 3;
            buttonSit.Text = "Sit";
            buttonSit.UseVisualStyleBackColor = true;
            buttonSit.Visible = false;
            buttonSit.Click += buttonSit_Click;
            // 
            // buttonNoMuck
            // 
            buttonNoMuck.CheckBoxMode = false;
            buttonNoMuck.DisableHighlightEffects = false;
            buttonNoMuck.Font = new Font("Rockwell Condensed", 9.75F, FontStyle.Bold);
            buttonNoMuck.ImageSize = new Size(0, 0);
            buttonNoMuck.IsChecked = false;
            buttonNoMuck.Location = new Point(114, 98);
            buttonNoMuck.Name = "buttonNoMuck";
            buttonNoMuck.Size = new Size(78, 27);
            buttonNoMuck.StretchImage = false;
            buttonNoMuck.TabIndex = 12;
            buttonNoMuck.Text = "Show";
            buttonNoMuck.UseVisualStyleBackColor = true;
            buttonNoMuck.Visible = false;
            buttonNoMuck.Click += buttonNoMuck_Click;
            // 
            // alphaPanel
            // 
            alphaPanel.BackColor = Color.Transparent;
            alphaPanel.BackgroundImageLayout = ImageLayout.Stretch;
            alphaPanel.Border = true;
            alphaPanel.BorderColor = Color.Black;
            alphaPanel.ContentPadding = new Padding(10, 5, 10, 10);
            alphaPanel.Controls.Add(flowLayoutMiniHand);
            alphaPanel.Controls.Add(labelAction);
            alphaPanel.Controls.Add(labelChipCount);
            alphaPanel.Controls.Add(labelPlayerName);
            alphaPanel.CornerRadius = 20;
            alphaPanel.Corners = Corner.TopLeft | Corner.TopRight | Corner.BottomLeft | Corner.BottomRight;
            alphaPanel.Gradient = true;
            alphaPanel.GradientEnd = Color.LightGray;
            alphaPanel.GradientEndAlpha = 100;
            alphaPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            alphaPanel.GradientOffset = 1F;
            alphaPanel.GradientSize = new Size(0, 0);
            alphaPanel.GradientStart = Color.CornflowerBlue;
            alphaPanel.GradientStartAlpha = 225;
            alphaPanel.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            alphaPanel.Grayscale = false;
            alphaPanel.Image = Resources.dealerbutton;
            alphaPanel.Image2 = null;
            alphaPanel.Image3 = null;
            alphaPanel.ImageAlpha = 125;
            alphaPanel.ImageAlpha2 = 125;
            alphaPanel.ImageAlpha3 = 125;
            alphaPanel.ImagePadding = new Padding(-8, 2, -3, -8);
            alphaPanel.ImagePadding2 = new Padding(0, 0, -5, -5);
            alphaPanel.ImagePadding3 = new Padding(5);
            alphaPanel.ImagePosition = ImagePosition.BottomLeft;
            alphaPanel.ImagePosition2 = ImagePosition.BottomRight;
            alphaPanel.ImagePosition3 = ImagePosition.TopRight;
            alphaPanel.ImageSize = new Size(24, 24);
            alphaPanel.ImageSize2 = new Size(24, 24);
            alphaPanel.ImageSize3 = new Size(48, 48);
            alphaPanel.Location = new Point(73, 0);
            alphaPanel.Name = "alphaPanel";
            alphaPanel.Rounded = true;
            alphaPanel.Size = new Size(169, 58);
            alphaPanel.TabIndex = 3;
            alphaPanel.MouseEnter += alphaPanel_MouseEnter;
            alphaPanel.MouseLeave += alphaPanel_MouseLeave;
            // 
            // flowLayoutMiniHand
            // 
            flowLayoutMiniHand.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutMiniHand.BackColor = Color.Transparent;
            flowLayoutMiniHand.Controls.Add(pictureBoxCard1);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard2);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard3);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard4);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard5);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard6);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard7);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard8);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard9);
            flowLayoutMiniHand.Controls.Add(pictureBoxCard10);
            flowLayoutMiniHand.Location = new Point(10, 3);
            flowLayoutMiniHand.Margin = new Padding(1);
            flowLayoutMiniHand.Name = "flowLayoutMiniHand";
            flowLayoutMiniHand.Padding = new Padding(1);
            flowLayoutMiniHand.Size = new Size(158, 113);
            flowLayoutMiniHand.TabIndex = 15;
            flowLayoutMiniHand.Visible = false;
            // 
            // pictureBoxCard1
            // 
            pictureBoxCard1.BackColor = Color.Transparent;
            pictureBoxCard1.Location = new Point(2, 2);
            pictureBoxCard1.Margin = new Padding(1);
            pictureBoxCard1.Name = "pictureBoxCard1";
            pictureBoxCard1.Size = new Size(28, 39);
            pictureBoxCard1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard1.TabIndex = 13;
            pictureBoxCard1.TabStop = false;
            // 
            // pictureBoxCard2
            // 
            pictureBoxCard2.BackColor = Color.Transparent;
            pictureBoxCard2.Location = new Point(32, 2);
            pictureBoxCard2.Margin = new Padding(1);
            pictureBoxCard2.Name = "pictureBoxCard2";
            pictureBoxCard2.Size = new Size(28, 39);
            pictureBoxCard2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard2.TabIndex = 12;
            pictureBoxCard2.TabStop = false;
            // 
            // pictureBoxCard3
            // 
            pictureBoxCard3.BackColor = Color.Transparent;
            pictureBoxCard3.Location = new Point(62, 2);
            pictureBoxCard3.Margin = new Padding(1);
            pictureBoxCard3.Name = "pictureBoxCard3";
            pictureBoxCard3.Size = new Size(28, 39);
            pictureBoxCard3.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard3.TabIndex = 11;
            pictureBoxCard3.TabStop = false;
            // 
            // pictureBoxCard4
            // 
            pictureBoxCard4.BackColor = Color.Transparent;
            pictureBoxCard4.Location = new Point(92, 2);
            pictureBoxCard4.Margin = new Padding(1);
            pictureBoxCard4.Name = "pictureBoxCard4";
            pictureBoxCard4.Size = new Size(28, 39);
            pictureBoxCard4.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard4.TabIndex = 9;
            pictureBoxCard4.TabStop = false;
            // 
            // pictureBoxCard5
            // 
            pictureBoxCard5.BackColor = Color.Transparent;
            pictureBoxCard5.Location = new Point(122, 2);
            pictureBoxCard5.Margin = new Padding(1);
            pictureBoxCard5.Name = "pictureBoxCard5";
            pictureBoxCard5.Size = new Size(28, 39);
            pictureBoxCard5.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard5.TabIndex = 10;
            pictureBoxCard5.TabStop = false;
            // 
            // pictureBoxCard6
            // 
            pictureBoxCard6.BackColor = Color.Transparent;
            pictureBoxCard6.Location = new Point(2, 43);
            pictureBoxCard6.Margin = new Padding(1);
            pictureBoxCard6.Name = "pictureBoxCard6";
            pictureBoxCard6.Size = new Size(28, 39);
            pictureBoxCard6.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard6.TabIndex = 14;
            pictureBoxCard6.TabStop = false;
            // 
            // pictureBoxCard7
            // 
            pictureBoxCard7.BackColor = Color.Transparent;
            pictureBoxCard7.Location = new Point(32, 43);
            pictureBoxCard7.Margin = new Padding(1);
            pictureBoxCard7.Name = "pictureBoxCard7";
            pictureBoxCard7.Size = new Size(28, 39);
            pictureBoxCard7.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard7.TabIndex = 15;
            pictureBoxCard7.TabStop = false;
            // 
            // pictureBoxCard8
            // 
            pictureBoxCard8.BackColor = Color.Transparent;
            pictureBoxCard8.Location = new Point(62, 43);
            pictureBoxCard8.Margin = new Padding(1);
            pictureBoxCard8.Name = "pictureBoxCard8";
            pictureBoxCard8.Size = new Size(28, 39);
            pictureBoxCard8.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard8.TabIndex = 16;
            pictureBoxCard8.TabStop = false;
            // 
            // pictureBoxCard9
            // 
            pictureBoxCard9.BackColor = Color.Transparent;
            pictureBoxCard9.Location = new Point(92, 43);
            pictureBoxCard9.Margin = new Padding(1);
            pictureBoxCard9.Name = "pictureBoxCard9";
            pictureBoxCard9.Size = new Size(28, 39);
            pictureBoxCard9.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard9.TabIndex = 17;
            pictureBoxCard9.TabStop = false;
            // 
            // pictureBoxCard10
            // 
            pictureBoxCard10.BackColor = Color.Transparent;
            pictureBoxCard10.Location = new Point(122, 43);
            pictureBoxCard10.Margin = new Padding(1);
            pictureBoxCard10.Name = "pictureBoxCard10";
            pictureBoxCard10.Size = new Size(28, 39);
            pictureBoxCard10.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCard10.TabIndex = 18;
            pictureBoxCard10.TabStop = false;
            // 
            // labelAction
            // 
            labelAction.BackColor = Color.Transparent;
            labelAction.Font = new Font("Rockwell Condensed", 12F, FontStyle.Bold);
            labelAction.Location = new Point(14, 6);
            labelAction.Name = "labelAction";
            labelAction.Size = new Size(145, 40);
            labelAction.TabIndex = 3;
            labelAction.TextAlign = ContentAlignment.MiddleCenter;
            labelAction.Visible = false;
            // 
            // labelChipCount
            // 
            labelChipCount.BackColor = Color.Transparent;
            labelChipCount.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelChipCount.Location = new Point(17, 28);
            labelChipCount.Name = "labelChipCount";
            labelChipCount.Size = new Size(140, 17);
            labelChipCount.TabIndex = 2;
            labelChipCount.TextAlign = ContentAlignment.MiddleCenter;
            labelChipCount.MouseMove += labelPlayerName_MouseMove;
            // 
            // labelPlayerName
            // 
            labelPlayerName.BackColor = Color.Transparent;
            labelPlayerName.Font = new Font("Rockwell", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelPlayerName.Location = new Point(17, 12);
            labelPlayerName.Name = "labelPlayerName";
            labelPlayerName.Size = new Size(140, 19);
            labelPlayerName.TabIndex = 1;
            labelPlayerName.Text = "Player Name";
            labelPlayerName.TextAlign = ContentAlignment.MiddleCenter;
            labelPlayerName.MouseMove += labelPlayerName_MouseMove;
            // 
            // panelToon
            // 
            panelToon.BackColor = Color.Black;
            panelToon.BackgroundImage = ((Image)(resources.GetObject("panelToon.BackgroundImage")));
            panelToon.BackgroundImageLayout = ImageLayout.Stretch;
            panelToon.Controls.Add(pictureToon);
            panelToon.Location = new Point(0, 1);
            panelToon.Name = "panelToon";
            panelToon.Size = new Size(67, 67);
            panelToon.TabIndex = 11;
            panelToon.Visible = false;
            // 
            // pictureToon
            // 
            pictureToon.BackgroundImageLayout = ImageLayout.Stretch;
            pictureToon.ErrorImage = Resources.shadowtoon;
            pictureToon.Image = ((Image)(resources.GetObject("pictureToon.Image")));
            pictureToon.ImageLocation = "";
            pictureToon.InitialImage = ((Image)(resources.GetObject("pictureToon.InitialImage")));
            pictureToon.Location = new Point(3, 2);
            pictureToon.Name = "pictureToon";
            pictureToon.Size = new Size(62, 62);
            pictureToon.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureToon.TabIndex = 10;
            pictureToon.TabStop = false;
            pictureToon.LoadCompleted += pictureToon_LoadCompleted;
            // 
            // holeCard4
            // 
            holeCard4.BackColor = Color.Transparent;
            holeCard4.Location = new Point(174, 55);
            holeCard4.Name = "holeCard4";
            holeCard4.Size = new Size(50, 70);
            holeCard4.SizeMode = PictureBoxSizeMode.StretchImage;
            holeCard4.TabIndex = 14;
            holeCard4.TabStop = false;
            holeCard4.Visible = false;
            // 
            // holeCard3
            // 
            holeCard3.BackColor = Color.Transparent;
            holeCard3.Location = new Point(144, 55);
            holeCard3.Name = "holeCard3";
            holeCard3.Size = new Size(50, 70);
            holeCard3.SizeMode = PictureBoxSizeMode.StretchImage;
            holeCard3.TabIndex = 13;
            holeCard3.TabStop = false;
            holeCard3.Visible = false;
            // 
            // holeCard2
            // 
            holeCard2.BackColor = Color.Transparent;
            holeCard2.Location = new Point(122, 55);
            holeCard2.Name = "holeCard2";
            holeCard2.Size = new Size(50, 70);
            holeCard2.SizeMode = PictureBoxSizeMode.StretchImage;
            holeCard2.TabIndex = 8;
            holeCard2.TabStop = false;
            holeCard2.Visible = false;
            // 
            // holeCard1
            // 
            holeCard1.BackColor = Color.Transparent;
            holeCard1.Location = new Point(97, 55);
            holeCard1.Name = "holeCard1";
            holeCard1.Size = new Size(50, 70);
            holeCard1.SizeMode = PictureBoxSizeMode.StretchImage;
            holeCard1.TabIndex = 7;
            holeCard1.TabStop = false;
            holeCard1.Visible = false;
            // 
            // PlayerFrame
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.Transparent;
            BackgroundImageLayout = ImageLayout.None;
            Controls.Add(buttonNoMuck);
            Controls.Add(buttonSit);
            Controls.Add(holeCard4);
            Controls.Add(holeCard3);
            Controls.Add(holeCard2);
            Controls.Add(holeCard1);
            Controls.Add(alphaPanel);
            Controls.Add(panelToon);
            DoubleBuffered = true;
            Font = new Font("Rockwell Condensed", 9.75F, FontStyle.Bold);
            Name = "PlayerFrame";
            Size = new Size(366, 134);
            alphaPanel.ResumeLayout(false);
            flowLayoutMiniHand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard8).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard9).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCard10).EndInit();
            panelToon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureToon).EndInit();
            ((System.ComponentModel.ISupportInitialize)holeCard4).EndInit();
            ((System.ComponentModel.ISupportInitialize)holeCard3).EndInit();
            ((System.ComponentModel.ISupportInitialize)holeCard2).EndInit();
            ((System.ComponentModel.ISupportInitialize)holeCard1).EndInit();
            ResumeLayout(false);
        }

    }
}
