/*
 * Every property reads and writes the base indexer by its own name and casts the result to the
 * declared type; the default text in each attribute is converted to that type. All access goes
 * through the single instance held by Default. The constructor's SettingsSaving handler touches
 * every property before each save.
 */
namespace Mystic.Client.Poker.Properties
{
    using System.Configuration;

    /// <summary>
    /// The player's settings, saved per user. The defaults are those of the program's app.config.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its indexer is locked for use from several threads.
        /// The static field is initialized once, on the class's first use.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Every setting is assigned its own value before a save, so each is written with it:
        /// Mono writes a setting still at its default as an empty value, which it can't read back.
        /// </summary>
        public Settings()
        {
            SettingsSaving += (sender, e) =>
            {
                // The loop covers every property in Properties, including any declared in another
                // part of this partial class.
                foreach (SettingsProperty property in Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }

        /// <summary>
        /// The path of a custom deck image: four rows of thirteen 50x70 cards.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string CustomCardDeck
        {
            get { return ((string)(this["CustomCardDeck"])); }
            set { this["CustomCardDeck"] = value; }
        }

        /// <summary>
        /// The card back is stored as text, "1" by default, not as a number.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public string CardbackID
        {
            get { return ((string)(this["CardbackID"])); }
            set { this["CardbackID"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EnableCustomCardDeck
        {
            // The indexer returns the value boxed, and the cast unboxes it; the "False" default
            // arrives as a bool.
            get { return ((bool)(this["EnableCustomCardDeck"])); }
            set { this["EnableCustomCardDeck"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EnableGreenBlueCards
        {
            get { return ((bool)(this["EnableGreenBlueCards"])); }
            set { this["EnableGreenBlueCards"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool EnableSound
        {
            get { return ((bool)(this["EnableSound"])); }
            set { this["EnableSound"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DisableHandHelper
        {
            get { return ((bool)(this["DisableHandHelper"])); }
            set { this["DisableHandHelper"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Top
        {
            get { return ((int)(this["Top"])); }
            set { this["Top"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Left
        {
            get { return ((int)(this["Left"])); }
            set { this["Left"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int ChatLocationX
        {
            get { return ((int)(this["ChatLocationX"])); }
            set { this["ChatLocationX"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int ChatLocationY
        {
            get { return ((int)(this["ChatLocationY"])); }
            set { this["ChatLocationY"] = value; }
        }

        /// <summary>
        /// A new user's chat area is 300 by 200. Its location defaults to 0,0, as does the window's
        /// Top and Left.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("300")]
        public int ChatWidth
        {
            get { return ((int)(this["ChatWidth"])); }
            set { this["ChatWidth"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("200")]
        public int ChatHeight
        {
            get { return ((int)(this["ChatHeight"])); }
            set { this["ChatHeight"] = value; }
        }
    }
}
