using System;
using System.Drawing;
using System.Windows.Forms;
using Mystic.UICommon;

namespace Mystic.Client.Poker.Data
{
    /// <summary>
    /// The preferences window: sound, the custom card deck, green and blue cards, the card back
    /// and the hand helper. OK saves them to the player's settings.
    /// </summary>
    public class formPreferences : IFormInterface
    {
        private CheckBox checkSound, checkCustomDeck, checkGreenBlue, checkHandHelper;
        private TextBox textDeck;
        private NumericUpDown numericCardback;

        public formPreferences()
        {
            Properties.Settings settings = Properties.Settings.Default;
            Text = "Preferences";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 215);

            checkSound = new CheckBox { Text = "Enable sound", Location = new Point(12, 12), AutoSize = true, Checked = settings.EnableSound };
            checkCustomDeck = new CheckBox { Text = "Use a custom card deck:", Location = new Point(12, 40), AutoSize = true, Checked = settings.EnableCustomCardDeck };
            textDeck = new TextBox { Location = new Point(30, 64), Width = 230, Text = settings.CustomCardDeck };
            Button buttonBrowse = new Button { Text = "Browse...", Location = new Point(268, 62), Width = 80 };
            buttonBrowse.Click += (s, e) =>
            {
                // Only fills the text box. Nothing is saved until OK.
                using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.bmp;*.gif" })
                    if (dialog.ShowDialog(this) == DialogResult.OK) textDeck.Text = dialog.FileName;
            };
            checkGreenBlue = new CheckBox { Text = "Green clubs and blue diamonds", Location = new Point(12, 96), AutoSize = true, Checked = settings.EnableGreenBlueCards };
            Label labelCardback = new Label { Text = "Card back:", Location = new Point(12, 127), AutoSize = true };
            // Maximum is the number of whole 84-pixel widths in the cardbacks image, never below
            // 1. For example, 840 wide gives 10 and 50 wide gives 1.
            numericCardback = new NumericUpDown { Location = new Point(90, 124), Width = 60, Minimum = 1, Maximum = Math.Max(1, MysticArt.Cards.cardbacks.Width / 84) };
            // NumericUpDown throws when Value is outside Minimum..Maximum, so the stored ID is
            // clamped first. That is also why the range is set before this line.
            numericCardback.Value = Math.Max(numericCardback.Minimum, Math.Min(numericCardback.Maximum, Mystic.Utility.Extensions.ToInt(settings.CardbackID, 1)));
            checkHandHelper = new CheckBox { Text = "Disable the hand helper", Location = new Point(12, 154), AutoSize = true, Checked = settings.DisableHandHelper };
            // Save runs from this button's Click, also when Enter triggers it as AcceptButton.
            // Cancel and Escape leave the stored settings untouched.
            Button buttonOK = new Button { Text = "OK", Location = new Point(192, 182), DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = "Cancel", Location = new Point(273, 182), DialogResult = DialogResult.Cancel };
            buttonOK.Click += (s, e) => Save();
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { checkSound, checkCustomDeck, textDeck, buttonBrowse, checkGreenBlue, labelCardback, numericCardback, checkHandHelper, buttonOK, buttonCancel });
        }

        private void Save()
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.EnableSound = checkSound.Checked;
            settings.EnableCustomCardDeck = checkCustomDeck.Checked;
            // The path is kept even when the custom deck is unchecked, and it is not checked to
            // exist.
            settings.CustomCardDeck = textDeck.Text;
            settings.EnableGreenBlueCards = checkGreenBlue.Checked;
            // Stored as text, for example "3".
            settings.CardbackID = numericCardback.Value.ToString();
            settings.DisableHandHelper = checkHandHelper.Checked;
            // Writes the user settings so they hold on the next start.
            settings.Save();
        }
    }
}
