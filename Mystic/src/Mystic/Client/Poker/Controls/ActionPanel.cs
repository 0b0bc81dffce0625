/*
 * A WinForms control that shows the fold, check, call and bet-or-raise buttons and an ActiveX bet
 * slider for the local player's turn, and sends the chosen action as a PokerPacket through
 * ConnectionManager. ActivateTurn is the entry point: it stores the turn's LocalTurnSettings in
 * MinMaxSettings, may act at once on a queued pre-play choice, and otherwise sets button
 * visibility and calls InitializeRaise to set the slider's range. Slider mouse events call
 * UpdateRaiseButton, which snaps the slider to the interval, decides whether the amount is all-in,
 * relabels the raise button and stores SelectedRaise for buttonRaise_Click. Every click handler
 * raises ClosePanel before it sends its packet.
 */
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System;
using AxvcSLIDERCTL;
using Mystic.UICommon;
using System.ComponentModel;
using Mystic.Utility;


using System.Linq;
using System.Runtime.InteropServices;
using Mystic.Client.Poker.Controls;

namespace Mystic.Client.Poker.Controls
{
    public class ActionPanel : UserControl
    {
        /// <summary>
        /// Stays null, since InitializeComponent never assigns it, so Dispose only reaches
        /// base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox sliderBackground;
        /// <summary>
        /// The slider's integer Value is the bet amount in chips; InitializeRaise sets Min and Max
        /// and UpdateRaiseButton writes the snapped value back.
        /// </summary>
        private AxvcSLIDER betSlider;
        private GelButton buttonRaise;
        private GelButton buttonCall;
        private GelButton buttonFold;
        private GelButton buttonCheck;

        public ActionPanel()
        {
            InitializeComponent();
            OverrideColor = Color.CornflowerBlue;
            OverrideForegroundColor = Color.White;
            // Any exception from setting the chip image or initial value is swallowed, so
            // construction still completes.
            try
            {

                betSlider.ArrowPicture = MysticArt.Cards.redsliderchip;
                betSlider.Value = 1;
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionPanel));
            this.sliderBackground = new System.Windows.Forms.PictureBox();
            this.betSlider = new AxvcSLIDERCTL.AxvcSLIDER();
            this.buttonCheck = new Mystic.UICommon.GelButton();
            this.buttonRaise = new Mystic.UICommon.GelButton();
            this.buttonCall = new Mystic.UICommon.GelButton();
            this.buttonFold = new Mystic.UICommon.GelButton();
            ((System.ComponentModel.ISupportInitialize)(this.sliderBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // sliderBackground
            // 
            this.sliderBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sliderBackground.Image = ((System.Drawing.Image)(resources.GetObject("sliderBackground.Image")));
            this.sliderBackground.Location = new System.Drawing.Point(184, 3);
            this.sliderBackground.Name = "sliderBackground";
            this.sliderBackground.Size = new System.Drawing.Size(225, 37);
            this.sliderBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sliderBackground.TabIndex = 8;
            this.sliderBackground.TabStop = false;
            // 
            // betSlider
            // 
            this.betSlider.Enabled = true;
            this.betSlider.Location = new System.Drawing.Point(193, 12);
            this.betSlider.Name = "betSlider";
            this.betSlider.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("betSlider.OcxState")));
            this.betSlider.Size = new System.Drawing.Size(209, 18);
            this.betSlider.TabIndex = 9;
            this.betSlider.MouseMoveEvent += new AxvcSLIDERCTL.__vcSLIDER_MouseMoveEventHandler(this.betSlider_MouseMoveEvent);
            this.betSlider.MouseUpEvent += new AxvcSLIDERCTL.__vcSLIDER_MouseUpEventHandler(this.betSlider_MouseUpEvent);
            // 
            // buttonCheck
            // 
            this.buttonCheck.CheckBoxMode = false;
            this.buttonCheck.DisableHighlightEffects = false;
            this.buttonCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCheck.Font = new System.Drawing.Font("Rockwell", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCheck.ForeColor = System.Drawing.Color.White;
            this.buttonCheck.GradientBottom = System.Drawing.Color.CornflowerBlue;
            this.buttonCheck.GradientTop = System.Drawing.Color.Black;
            this.buttonCheck.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonCheck.IsChecked = false;
            this.buttonCheck.Location = new System.Drawing.Point(106, 45);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(97, 34);
            this.buttonCheck.StretchImage = false;
            this.buttonCheck.TabIndex = 10;
            this.buttonCheck.Text = "Check";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // buttonRaise
            // 
            this.buttonRaise.CheckBoxMode = false;
            this.buttonRaise.DisableHighlightEffects = false;
            this.buttonRaise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRaise.Font = new System.Drawing.Font("Rockwell", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRaise.ForeColor = System.Drawing.Color.White;
            this.buttonRaise.GradientBottom = System.Drawing.Color.CornflowerBlue;
            this.buttonRaise.GradientTop = System.Drawing.Color.Black;
            this.buttonRaise.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonRaise.IsChecked = false;
            this.buttonRaise.Location = new System.Drawing.Point(312, 45);
            this.buttonRaise.Name = "buttonRaise";
            this.buttonRaise.Size = new System.Drawing.Size(97, 34);
            this.buttonRaise.StretchImage = false;
            this.buttonRaise.TabIndex = 7;
            this.buttonRaise.Text = "Raise";
            this.buttonRaise.UseVisualStyleBackColor = true;
            this.buttonRaise.Click += new System.EventHandler(this.buttonRaise_Click);
            // 
            // buttonCall
            // 
            this.buttonCall.CheckBoxMode = false;
            this.buttonCall.DisableHighlightEffects = false;
            this.buttonCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCall.Font = new System.Drawing.Font("Rockwell", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCall.ForeColor = System.Drawing.Color.White;
            this.buttonCall.GradientBottom = System.Drawing.Color.CornflowerBlue;
            this.buttonCall.GradientTop = System.Drawing.Color.Black;
            this.buttonCall.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonCall.IsChecked = false;
            this.buttonCall.Location = new System.Drawing.Point(209, 45);
            this.buttonCall.Name = "buttonCall";
            this.buttonCall.Size = new System.Drawing.Size(97, 34);
            this.buttonCall.StretchImage = false;
            this.buttonCall.TabIndex = 6;
            this.buttonCall.Text = "Call";
            this.buttonCall.UseVisualStyleBackColor = true;
            this.buttonCall.Click += new System.EventHandler(this.buttonCall_Click);
            // 
            // buttonFold
            // 
            this.buttonFold.CheckBoxMode = false;
            this.buttonFold.DisableHighlightEffects = false;
            this.buttonFold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFold.Font = new System.Drawing.Font("Rockwell", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFold.ForeColor = System.Drawing.Color.White;
            this.buttonFold.GradientBottom = System.Drawing.Color.CornflowerBlue;
            this.buttonFold.GradientTop = System.Drawing.Color.Black;
            this.buttonFold.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonFold.IsChecked = false;
            this.buttonFold.Location = new System.Drawing.Point(3, 45);
            this.buttonFold.Name = "buttonFold";
            this.buttonFold.Size = new System.Drawing.Size(97, 34);
            this.buttonFold.StretchImage = false;
            this.buttonFold.TabIndex = 5;
            this.buttonFold.Text = "Fold";
            this.buttonFold.UseVisualStyleBackColor = true;
            this.buttonFold.Click += new System.EventHandler(this.buttonFold_Click);
            // 
            // ActionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.betSlider);
            this.Controls.Add(this.sliderBackground);
            this.Controls.Add(this.buttonRaise);
            this.Controls.Add(this.buttonCall);
            this.Controls.Add(this.buttonFold);
            this.DoubleBuffered = true;
            this.Name = "ActionPanel";
            this.Size = new System.Drawing.Size(422, 86);
            ((System.ComponentModel.ISupportInitialize)(this.sliderBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betSlider)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ClosePanel is raised by every action handler; Fold is raised only by buttonFold_Click,
        /// after ClosePanel.
        /// </summary>
        public event EventHandler ClosePanel;
        public event EventHandler Fold;
        /// <summary>
        /// Set to the minimum by InitializeRaise, then to the snapped slider amount by
        /// UpdateRaiseButton; buttonRaise_Click sends it.
        /// </summary>
        private decimal selectedRaise = 0m;

        public decimal SelectedRaise
        {
            get { return selectedRaise; }
            set { selectedRaise = value; }
        }

        #region Override Stuff

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint this control and its children
                // double-buffered, which cuts flicker over the transparent background.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion Override Stuff

        /// <summary>
        /// Both are set by InitializeRaise and zeroed by Reset; minimumBet is the divisor for the
        /// slider remainder in UpdateRaiseButton.
        /// </summary>
        private decimal minimumBet = 0m;
        private decimal maxChips = 0m;

        private void betSlider_MouseUpEvent(object sender, __vcSLIDER_MouseUpEvent e)
        {
            UpdateRaiseButton();
        }

        private void UpdateRaiseButton()
        {
            try
            {
                // Without turn settings there is no interval to snap to, so the button keeps its
                // last label.
                if (MinMaxSettings == null) { return; }
                decimal denom = MinMaxSettings.SliderInterval;

                // Snaps to the nearest multiple of the interval using decimal banker's rounding;
                // with interval 5, a value of 37 gives 7.4, rounds to 7, and yields 35.
                decimal rounded = (Math.Round(betSlider.Value / denom) * denom);
                // A zero MinimumBet or interval throws DivideByZeroException here, which the catch
                // swallows, leaving the label unchanged.
                decimal remainder = (betSlider.Max % MinimumBet);

                // Values past the last whole multiple of MinimumBet count as all-in; with Max 103
                // and MinimumBet 10 the remainder is 3, so any value above 100 becomes
                // MaximumChips.
                if (betSlider.Value > (betSlider.Max - remainder))
                {
                    rounded = MaximumChips;
                    betSlider.Value = (int)rounded;
                }

                if (rounded > MaximumChips)
                {
                    betSlider.Value = betSlider.Max;
                    rounded = MaximumChips;
                }
                else
                {
                    betSlider.Value = (int)rounded;
                }

                // Only an exact match with MaximumChips shows the red "All In" label; otherwise
                // the theme colour and the "Bet" or "Raise" prefix are used.
                if (rounded != MaximumChips)
                {
                    buttonRaise.GradientBottom = OverrideColor;
                    buttonRaise.Text = BetOrRaise + " " + rounded.ToString();
                }
                else
                {
                    buttonRaise.GradientBottom = Color.Red;
                    buttonRaise.Text = "All In (" + rounded.ToString() + ")";
                }

                SelectedRaise = rounded;
            }
            catch (Exception)
            {
            }
        }

        public decimal MinimumBet
        {
            get { return minimumBet; }
            set { minimumBet = value; }
        }

        public decimal MaximumChips
        {
            get { return maxChips; }
            set { maxChips = value; }
        }

        private void betSlider_MouseMoveEvent(object sender, __vcSLIDER_MouseMoveEvent e)
        {
            // Only moves made while the button value is 1 update the label, so hovering alone
            // changes nothing.
            if (e.button == 1)
            {
                UpdateRaiseButton();
            }
        }

        /// <summary>
        /// Stores the limits and sets the slider range, then calls UpdateRaiseButton to label the
        /// button; a zero min throws in the division and the catch leaves the slider partly set.
        /// </summary>
        public void InitializeRaise(decimal min, decimal max)
        {
            try
            {
                MinimumBet = min;
                MaximumChips = max;
                SelectedRaise = min;
                // max / min * min comes back to about max in decimal arithmetic, so Max is max
                // rounded to an int.
                betSlider.Max = (int)Math.Round(max / min * min);
                betSlider.Min = (int)min;
                betSlider.Value = betSlider.Min;

                // If rounding pushed Max above max by exactly Min, Max is reset to the truncated
                // max.
                if (betSlider.Max > max)
                {
                    if (betSlider.Max - max == betSlider.Min)
                        betSlider.Max = (int)max;
                }
                UpdateRaiseButton();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false if there was a passed preplay action.
        /// </summary>
        internal bool ActivateTurn(LocalTurnSettings l, PrePlayPanel.PrePlayActionEnum p, PrePlayActions prePlayDetail)
        {
            // Set first so the UpdateRaiseButton call inside InitializeRaise has an interval to
            // use.
            MinMaxSettings = l;

            // A queued Fold is always honoured; Check, Call and CallAny are honoured only when
            // still legal, and otherwise the panel is shown normally.
            if (prePlayDetail != null)
            {
                if (p == PrePlayPanel.PrePlayActionEnum.Fold)
                {
                    buttonFold_Click(this, null);
                    return false;
                }
                else if (p == PrePlayPanel.PrePlayActionEnum.Check)
                {
                    if (l.CanCheck)
                    {
                        buttonCheck_Click(this, null);
                        return false;
                    }
                }
                else if (p == PrePlayPanel.PrePlayActionEnum.Call)
                {
                    // A plain Call is honoured only if the amount to call has not changed since it
                    // was chosen; CallAny ignores the amount.
                    if (l.CanCall && l.CallAmount == prePlayDetail.CallAmount)
                    {
                        buttonCall_Click(this, null);
                        return false;
                    }
                }
                else if (p == PrePlayPanel.PrePlayActionEnum.CallAny)
                {
                    if (l.CanCall)
                    {
                        buttonCall_Click(this, null);
                        return false;
                    }
                }
            }

            buttonCall.Text = "Call " + l.CallAmount;
            BetOrRaise = (l.CanBet ? "Bet" : "Raise");
            // MinBet and MaxBet are parsed before InitializeRaise's try block, so a malformed
            // string throws out of ActivateTurn.
            InitializeRaise(decimal.Parse(l.MinBet), decimal.Parse(l.MaxBet));
            buttonFold.Visible = l.CanFold;
            buttonCheck.Visible = l.CanCheck;
            buttonRaise.Visible = l.CanRaise;
            buttonCall.Visible = l.CanCall;

            // Equal limits leave only one possible amount, so the slider and its background are
            // hidden.
            if (l.MinBet == l.MaxBet)
            {
                betSlider.Visible = false;
                sliderBackground.Visible = false;
            }
            else
            {
                betSlider.Visible = l.CanRaise;
                sliderBackground.Visible = l.CanRaise;
            }
            return true;
        }

        /// <summary>
        /// Used as the raise button's label prefix; ActivateTurn sets it from CanBet.
        /// </summary>
        private string betOrRaise = "Raise";

        public string BetOrRaise
        {
            get { return betOrRaise; }
            set { betOrRaise = value; }
        }

        private void RaiseCloseEvent()
        {
            EventExtensions.RaiseEvent(ClosePanel, this, null);
        }

        private void RaiseFoldEvent()
        {
            EventExtensions.RaiseEvent(Fold, this, null);
        }

        private void buttonFold_Click(object sender, EventArgs e)
        {
            RaiseCloseEvent();
            RaiseFoldEvent();
            ConnectionManager.Instance.SendPacket(new PokerPacket("ACT", "FOLD"));
        }

        private void buttonCall_Click(object sender, EventArgs e)
        {
            RaiseCloseEvent();
            ConnectionManager.Instance.SendPacket(new PokerPacket("ACT", "CALL"));
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            RaiseCloseEvent();
            ConnectionManager.Instance.SendPacket(new PokerPacket("ACT", "CHECK"));
        }

        private void buttonRaise_Click(object sender, EventArgs e)
        {
            // Read before ClosePanel is raised, so a handler that calls Reset, which nulls
            // MinMaxSettings, cannot change which packet is sent.
            bool bet = MinMaxSettings.CanBet;
            RaiseCloseEvent();
            if (bet)
            {
                ConnectionManager.Instance.SendPacket(new PokerPacket("ACT", "BET", SelectedRaise.ToSafeString()));
            }
            else
            {
                ConnectionManager.Instance.SendPacket(new PokerPacket("ACT", "RAISE", SelectedRaise.ToSafeString()));
            }
        }

        /// <summary>
        /// Hides the four buttons and clears the limits and turn settings, leaving the slider and
        /// SelectedRaise as they are.
        /// </summary>
        internal void Reset()
        {
            buttonFold.Visible = false;
            buttonCheck.Visible = false;
            buttonRaise.Visible = false;
            buttonCall.Visible = false;
            MinimumBet = 0;
            MaximumChips = 0;
            MinMaxSettings = null;
        }

        private LocalTurnSettings minMaxSettings;

        public LocalTurnSettings MinMaxSettings
        {
            get { return minMaxSettings; }
            set { minMaxSettings = value; }
        }

        internal void SetColorTheme(string colorSelection, string ColorForeground)
        {
            // Each string goes through ToInt(0) and Color.FromArgb and is read as a packed ARGB
            // value; OverrideColor is reused later by UpdateRaiseButton for non-all-in labels.
            OverrideForegroundColor = Color.FromArgb(ColorForeground.ToInt(0));
            OverrideColor = Color.FromArgb(colorSelection.ToInt(0));
            buttonCall.GradientBottom = System.Drawing.Color.FromArgb(colorSelection.ToInt(0));
            buttonCall.ForeColor = OverrideForegroundColor;
            buttonFold.GradientBottom = System.Drawing.Color.FromArgb(colorSelection.ToInt(0));
            buttonFold.ForeColor = OverrideForegroundColor;
            buttonRaise.GradientBottom = System.Drawing.Color.FromArgb(colorSelection.ToInt(0));
            buttonRaise.ForeColor = OverrideForegroundColor;
            buttonCheck.GradientBottom = System.Drawing.Color.FromArgb(colorSelection.ToInt(0));
            buttonCheck.ForeColor = OverrideForegroundColor;

            betSlider.ShadowColor = System.Drawing.Color.FromArgb(colorSelection.ToInt(0));
        }

        private Color overrideColor;

        public Color OverrideColor
        {
            get { return overrideColor; }
            set { overrideColor = value; }
        }

        private Color overrideForegroundColor;

        public Color OverrideForegroundColor
        {
            get { return overrideForegroundColor; }
            set { overrideForegroundColor = value; }
        }
    }
}
