namespace Mystic.UICommon
{
    /// <summary>
    /// Uses the FloatingWindow control to display a message in a floating window based on a few rules
    /// </summary>
    /// <remarks>
    /// By default a window message uses a white gradient start, a cornflower blue gradient finish and a black label foreground.
    /// </remarks>
    public class WindowMessage
    {
        private string _message;
        private int _secondsToDisplay;
        private System.Drawing.Point _location;
        private bool _useCoordinates;
        private int _placeOnPlayerPosition;
        private string _imageResourceKey;
        private System.Action _closedEventAction;
        private bool _isBooleanRequest;
        private System.Action _yesAction;
        private System.Action _noAction;
        private System.Drawing.Image _customImage;
        private System.Windows.Forms.DialogResult _dialogResult;
        private double _opacity;
        private string _sound;
        private string[] _miniCards;
        private bool _isModal;
        private bool _fadeIn;
        private bool _fadeOut;
        private System.Drawing.Color _gradientStart;
        private System.Drawing.Color _gradientFinish;
        private System.Drawing.Color _labelForeGround;
        private bool _miniHand;
        private bool _achievementMode;

        /// <summary>
        /// Only the colour defaults are set here. Opacity stays 0, SecondsToDisplay stays 0, and
        /// ImageResourceKey, Sound and MiniCards stay null, unlike the longer constructor's 100.0
        /// and empty strings.
        /// </summary>
        public WindowMessage(string message)
        {
            GradientStart = System.Drawing.Color.White;
            GradientFinish = System.Drawing.Color.CornflowerBlue;
            LabelForeground = System.Drawing.Color.Black;

            // DialogResult starts as DialogResult.None and keeps it until something assigns the
            // user's answer.
            Message = message;
        }

        /// <summary>
        /// Chaining to this(message) applies the colour defaults first, so every window built here
        /// gets them. Location, CustomImage, FadeIn, FadeOut, MiniHand and AchievementMode are not
        /// parameters and must be set afterwards.
        /// </summary>
        public WindowMessage(string message,
                bool isModal,
                int secondsToDisplay = 0,
                bool useCoordinates = false,
                int placeOnPlayerPosition = 0,
                string imageResourceKey = "",
                System.Action closedEventAction = null,
                bool isBooleanRequest = false,
                System.Action yesAction = null,
                System.Action noAction = null,
                double opacity = 100.0,
                string sound = "",
                string[] miniCards = null) : this(message)
        {
            SecondsToDisplay = secondsToDisplay;
            // Location is not taken by this constructor, so passing true here uses the point (0,0)
            // until Location is assigned.
            UseCoordinates = useCoordinates;
            PlaceOnPlayerPosition = placeOnPlayerPosition;
            ImageResourceKey = imageResourceKey;
            ClosedEventAction = closedEventAction;
            // YesAction and NoAction are stored whether or not this is true, and the property
            // comments tie them to IsBooleanRequest.
            IsBooleanRequest = isBooleanRequest;
            YesAction = yesAction;
            NoAction = noAction;
            // The property comment gives a 0-100 scale here, so the default 100.0 is the top of
            // that range rather than a 0-1 fraction.
            Opacity = opacity;
            Sound = sound;
            // The array is stored by reference, so later changes to the caller's array show
            // through in MiniCards. Null is the default and the value the property comment says
            // means no cards.
            MiniCards = miniCards;
            // IsModal is the only setting besides message with no default, so every caller of this
            // constructor must choose it.
            IsModal = isModal;
        }

        /// <summary>
        /// Message to display in the message
        /// </summary>
        public string Message { get => _message;  set => _message = value; }

        /// <summary>
        /// Number of seconds to display... 0 mean display indefinitely...
        /// </summary>
        public int SecondsToDisplay { get => _secondsToDisplay;  set => _secondsToDisplay = value; }

        /// <summary>
        /// Location of message...  use UseCoordinates to use this value...
        /// </summary>
        public System.Drawing.Point Location { get => _location;  set => _location = value; }
        /// <summary>
        /// Tells whether the location will be used over the default placement system
        /// </summary>
        public bool UseCoordinates { get => _useCoordinates;  set => _useCoordinates = value; }
        /// <summary>
        /// Player position that the window will be positioned at... 
        /// </summary>
        public int PlaceOnPlayerPosition { get => _placeOnPlayerPosition;  set => _placeOnPlayerPosition = value; }
        /// <summary>
        /// Name of the embedded resource to use...
        /// </summary>
        public string ImageResourceKey { get => _imageResourceKey;  set => _imageResourceKey = value; }
        /// <summary>
        /// Action to take after this floating window is done displaying...
        /// </summary>
        public System.Action ClosedEventAction { get => _closedEventAction;  set => _closedEventAction = value; }
        /// <summary>
        /// Tells FloatingWindow to put yes and no buttons on the floating window
        /// </summary>
        public bool IsBooleanRequest { get => _isBooleanRequest;  set => _isBooleanRequest = value; }
        /// <summary>
        /// If IsBooleanRequest is true then this is the delegate to call when yes is pressed..
        /// </summary>
        public System.Action YesAction { get => _yesAction;  set => _yesAction = value; }
        /// <summary>
        /// If IsBooleanRequest is true then this is the delegate to call when no is pressed..
        /// </summary>
        public System.Action NoAction { get => _noAction;  set => _noAction = value; }
        /// <summary>
        /// Set any resource image you would like displayed on the floating window..
        /// </summary>
        public System.Drawing.Image CustomImage { get => _customImage;  set => _customImage = value; }
        /// <summary>
        /// Used to notify the message request (IsBooleanRequest is true) if the yes or no object was selected
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult { get => _dialogResult;  set => _dialogResult = value; }
        /// <summary>
        /// 0-100
        /// </summary>
        public double Opacity { get => _opacity;  set => _opacity = value; }
        /// <summary>
        /// Name of the sound resource to play along with this Window Message.
        /// </summary>
        public string Sound { get => _sound;  set => _sound = value; }
        /// <summary>
        /// If not null (default) the requested cards are placed on the floating window
        /// </summary>
        public string[] MiniCards { get => _miniCards;  set => _miniCards = value; }
        /// <summary>
        /// Tells whether the window is shown modal
        /// </summary>
        public bool IsModal { get => _isModal;  set => _isModal = value; }
        /// <summary>
        /// Tell the floating window if it should fade in...
        /// </summary>
        public bool FadeIn { get => _fadeIn;  set => _fadeIn = value; }
        /// <summary>
        /// Tell the floating window if it should fade out...
        /// </summary>
        public bool FadeOut { get => _fadeOut;  set => _fadeOut = value; }
        /// <summary>
        /// The starting gradient color to use with FloatingWindows...
        /// </summary>
        public System.Drawing.Color GradientStart { get => _gradientStart;  set => _gradientStart = value; }
        /// <summary>
        /// The finishing gradient color to use with FloatingWindows
        /// </summary>
        public System.Drawing.Color GradientFinish { get => _gradientFinish;  set => _gradientFinish = value; }
        /// <summary>
        /// The label fore ground color to use when drawing the message in the floating window label control...
        /// </summary>
        public System.Drawing.Color LabelForeground { get => _labelForeGround;  set => _labelForeGround = value; }

        public bool MiniHand { get => _miniHand;  set => _miniHand = value; }

        public bool AchievementMode { get => _achievementMode;  set => _achievementMode = value; }
    }
}
