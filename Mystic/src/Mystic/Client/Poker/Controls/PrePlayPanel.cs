using System;
using System.Drawing;
using System.Windows.Forms;
using Mystic.UICommon;
using Mystic.Utility;

namespace Mystic.Client.Poker.Controls
{
    /// <summary>
    /// Lets the player pick an action before the turn comes. Activate shows the choices the
    /// server allows (Actions); one may be picked, and a second click on it unpicks it. The table
    /// reads the choice with GetSelectedAction when the turn arrives.
    /// </summary>
    public class PrePlayPanel : UserControl
    {
        public enum PrePlayActionEnum
        {
            None,
            Fold,
            Check,
            Call,
            CallAny
        }

        /// <summary>
        /// Slot 0 (None) stays empty, so a button's index equals its PrePlayActionEnum value. Every
        /// loop starts at 1.
        /// </summary>
        private readonly GelButton[] _buttons = new GelButton[5];

        public PrePlayPanel()
        {
            string[] captions = { "", "Fold", "Check", "Call", "Call Any" };
            for (int i = 1; i < _buttons.Length; i++)
            {
                GelButton button = new GelButton
                {
                    CheckBoxMode = true,
                    Text = captions[i],
                    Tag = (PrePlayActionEnum)i,
                    Font = new Font("Tahoma", 8.25F, FontStyle.Bold),
                    GradientTop = Color.Black,
                    Size = new Size(105, 30),
                    Location = new Point(3 + (i - 1) * 108, 3),
                    Visible = false
                };
                button.Click += (s, e) => Select((GelButton)s);
                _buttons[i] = button;
                Controls.Add(button);
            }
            OverrideColor = Color.CornflowerBlue;
            OverrideForegroundColor = Color.White;
        }

        public PrePlayActions Actions { get; set; }

        private Color _overrideColor;
        public Color OverrideColor
        {
            get { return _overrideColor; }
            set
            {
                _overrideColor = value;
                // Only the bottom of each gradient takes this colour; the top stays black.
                for (int i = 1; i < _buttons.Length; i++) _buttons[i].GradientBottom = value;
            }
        }

        private Color _overrideForegroundColor;
        public Color OverrideForegroundColor
        {
            get { return _overrideForegroundColor; }
            set
            {
                _overrideForegroundColor = value;
                for (int i = 1; i < _buttons.Length; i++) _buttons[i].ForeColor = value;
            }
        }

        private void Select(GelButton button)
        {
            // The new state is taken before all buttons are cleared, because clearing changes this
            // button too. At most one button stays picked.
            bool pick = !button.IsChecked;
            for (int i = 1; i < _buttons.Length; i++) _buttons[i].IsChecked = false;
            button.IsChecked = pick;
        }

        /// <summary>
        /// Shows the allowed choices, none picked.
        /// </summary>
        public void Activate()
        {
            // Reset runs first so an earlier pick never carries over. With no Actions, every
            // button stays hidden.
            Reset();
            if (Actions == null) return;
            _buttons[(int)PrePlayActionEnum.Fold].Visible = Actions.CanFold;
            _buttons[(int)PrePlayActionEnum.Check].Visible = Actions.CanCheck;
            _buttons[(int)PrePlayActionEnum.Call].Visible = Actions.CanCall;
            _buttons[(int)PrePlayActionEnum.Call].Text = "Call " + Actions.CallAmount;
            // Call Any follows CanCall, like Call.
            _buttons[(int)PrePlayActionEnum.CallAny].Visible = Actions.CanCall;
        }

        public PrePlayActionEnum GetSelectedAction()
        {
            for (int i = 1; i < _buttons.Length; i++)
                if (_buttons[i].IsChecked) return (PrePlayActionEnum)i;
            return PrePlayActionEnum.None;
        }

        /// <summary>
        /// Unpicks the choice and hides the buttons.
        /// </summary>
        public void Reset()
        {
            for (int i = 1; i < _buttons.Length; i++)
            {
                _buttons[i].IsChecked = false;
                _buttons[i].Visible = false;
            }
        }

        /// <summary>
        /// Both strings are ARGB integers, as for the action panel.
        /// </summary>
        public void SetColorTheme(string colorSelection, string colorForeground)
        {
            // FromArgb(int) takes alpha from the top byte. 0xFF0000FF is opaque blue, while 255
            // alone has alpha 0 and draws nothing.
            OverrideColor = Color.FromArgb(colorSelection.ToInt(0));
            OverrideForegroundColor = Color.FromArgb(colorForeground.ToInt(0));
        }
    }
}
