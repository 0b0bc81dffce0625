/*
 * Shows a chat window for the poker client: AddMessage appends incoming lines to a read-only
 * transcript, and releasing Return in the message box sends the typed line as a CHAT packet. Sent
 * lines go into a capped history that Up and Down cycle through via ChatHistoryIndex, which is not
 * reset between sends. A close by the user only hides the window, so the same instance keeps
 * receiving messages. Its position and size are saved on close and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MysticArt;
using Mystic.Client.Poker.Properties;
               
namespace Mystic.Client.Poker {
	public class formChat : Form
	{
        private TextBox textBoxChat;
        public TextBox textBoxMessage;
        public List<string> ChatHistory = new List<string>();
        private int _chatHistoryIndex;
        private bool _initialShowing;

        public int ChatHistoryIndex {
            get { return _chatHistoryIndex; }
            set { _chatHistoryIndex = value; }
        }

        public bool InitialShowing {
            get { return _initialShowing; }
            set { _initialShowing = value; }
        }

        private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        public formChat() {
            InitializeComponent();
        }

        /// <summary>
        /// The leading line break means the transcript starts with an empty line; moving the caret
        /// to the end and scrolling keeps the newest line in view.
        /// </summary>
        internal void AddMessage(string message) {
            textBoxChat.Text += "\r\n" + message;

            textBoxChat.SelectionStart = textBoxChat.Text.Length;
            textBoxChat.ScrollToCaret();
        }


        /// <summary>
        /// Focus landing on the transcript is passed to the message box, so typing always goes to
        /// the input.
        /// </summary>
        private void textBoxChat_Enter(object sender, EventArgs e) {
            try {
                textBoxMessage.Focus();
            } catch (Exception) { }
        }

        #region TextBox History
        /// <summary>
        /// The check runs before the add, so the list settles at 101 entries: at 101 the oldest is
        /// removed, and the new line brings it back to 101.
        /// </summary>
        private void AddChatBuffer(string s) {
            if (ChatHistory.Count() > 100) {
                ChatHistory.RemoveAt(0);
            }

            ChatHistory.Add(s);
        }

        /// <summary>
        /// Moves the cursor, then reads, wrapping at both ends: with 3 entries and index 2,
        /// direction 1 gives 3, which wraps to 0. On an empty history the index ends at -1 or 0,
        /// the lookup throws, and the empty string comes back, which the key handler ignores.
        /// </summary>
        private string GetChatBuffer(int direction) {
            //increment or decrement before we pull the string
            if (direction > 0) ChatHistoryIndex++;
            else ChatHistoryIndex--;
            if (ChatHistoryIndex < 0) ChatHistoryIndex = ChatHistory.Count() - 1;
            if (ChatHistoryIndex > (ChatHistory.Count() - 1))
            {
                ChatHistoryIndex = 0;
            }
            try
            {
                return ChatHistory[ChatHistoryIndex];
            }
            catch (Exception)
            {
                return "";
            }

        }
        #endregion


        /// <summary>
        /// Up and Down load a history line with all its text selected, so typing replaces it; both
        /// keys count as handled even when nothing is found.
        /// </summary>
        private void textBoxMessage_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up) {
                //show chat buffer (up)
                string bufferString = GetChatBuffer(1);
                if (bufferString.Length > 0) {
                    textBoxMessage.Text = bufferString;
                    textBoxMessage.SelectionStart = 0;
                    textBoxMessage.SelectionLength = textBoxMessage.Text.Length;
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            } else if (e.KeyCode == Keys.Down) {
                //show chat buffer (down)
                string bufferString = GetChatBuffer(-1);
                if (bufferString.Length > 0) {
                    textBoxMessage.Text = bufferString;
                    textBoxMessage.SelectionStart = 0;
                    textBoxMessage.SelectionLength = textBoxMessage.Text.Length;
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            } else if (e.KeyCode == Keys.Return) {
                e.SuppressKeyPress = true;
                e.Handled = true;
                // Nothing is sent while disconnected or with an empty box, and the typed text
                // stays in the box.
                if (!ConnectionManager.Instance.IsConnected()) return;
                if (textBoxMessage.Text.Length == 0) return;
                
                // Case-insensitive command that copies the whole transcript to the clipboard; it
                // is neither sent nor stored in the history.
                if(textBoxMessage.Text.ToLower() == "!copy") {
                    Clipboard.SetText(textBoxChat.Text);
                    textBoxMessage.Text = "";
                } else if (textBoxMessage.Text.ToLower() == "luxorpoker") {
                    // A fixed keyword opens a separate image window owned by this form; the typed
                    // text is not cleared.
                    new Form() { BackgroundImage = UI.egg, BackgroundImageLayout = ImageLayout.Stretch, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterScreen, Width = UI.egg.Width, Height = UI.egg.Height, Text = " The Veldafen Poker Room"}.Show(this);
                } else {
                    ConnectionManager.Instance.SendPacket(new PokerPacket("CHAT", new[] { textBoxMessage.Text }));
                    AddChatBuffer(textBoxMessage.Text);
                    textBoxMessage.Text = "";
                }
            }
        }

        /// <summary>
        /// Swallows the Return character at key press time, so the box does not act on it; the
        /// sending is done in the KeyUp handler.
        /// </summary>
        private void textBoxMessage_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return) e.Handled = true;
        }

        /// <summary>
        /// A close by the user is cancelled and turned into a hide, while other close reasons let
        /// the form close. In either case the geometry is saved unless the window is minimized, so
        /// minimized bounds never overwrite the stored layout.
        /// </summary>
        private void formChat_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                Hide();
            }

            if (WindowState != FormWindowState.Minimized) {
                Settings.Default.ChatLocationX = Location.X;
                Settings.Default.ChatLocationY = Location.Y;
                Settings.Default.ChatWidth = Width;
                Settings.Default.ChatHeight = Height;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Restores the saved geometry and falls back to 300 by 200 at the top-left corner when it
        /// is off screen. An exception keeps whatever was applied before it.
        /// </summary>
        private void formChat_Load(object sender, EventArgs e)
        {
            try
            {
                Location = new Point(Settings.Default.ChatLocationX, Settings.Default.ChatLocationY);
                Width = Settings.Default.ChatWidth;
                Height = Settings.Default.ChatHeight;
                if (!IsOnScreen(this))
                {
                    Top = 0;
                    Left = 0;
                    Width = 300;
                    Height = 200;
                }
            }
            catch (Exception)
            {
                //unhhandled errors were happening for users with a messed up screen res
            }

        }
        /// <summary>
        /// True only if the whole form fits inside a single screen's working area, so a window
        /// straddling two monitors counts as off screen.
        /// </summary>
        private bool IsOnScreen(Form form)
        {
            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                Rectangle formRectangle = new Rectangle(form.Left, form.Top,
                                                 form.Width, form.Height);

                if (screen.WorkingArea.Contains(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(formChat));
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.textBoxChat = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMessage.BackColor = System.Drawing.Color.White;
            this.textBoxMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMessage.ForeColor = System.Drawing.Color.Black;
            this.textBoxMessage.Location = new System.Drawing.Point(3, 109);
            this.textBoxMessage.MaxLength = 255;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(341, 23);
            this.textBoxMessage.TabIndex = 20;
            this.textBoxMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMessage_KeyPress);
            this.textBoxMessage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxMessage_KeyUp);
            // 
            // textBoxChat
            // 
            this.textBoxChat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxChat.BackColor = System.Drawing.Color.White;
            this.textBoxChat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxChat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxChat.ForeColor = System.Drawing.Color.Black;
            this.textBoxChat.Location = new System.Drawing.Point(3, 5);
            this.textBoxChat.MaxLength = 0;
            this.textBoxChat.Multiline = true;
            this.textBoxChat.Name = "textBoxChat";
            this.textBoxChat.ReadOnly = true;
            this.textBoxChat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxChat.ShortcutsEnabled = false;
            this.textBoxChat.Size = new System.Drawing.Size(341, 98);
            this.textBoxChat.TabIndex = 21;
            this.textBoxChat.Enter += new System.EventHandler(this.textBoxChat_Enter);
            // 
            // formChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(348, 137);
            this.Controls.Add(this.textBoxChat);
            this.Controls.Add(this.textBoxMessage);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(290, 123);
            this.Name = "formChat";
            this.Text = "Game Messages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formChat_FormClosing);
            this.Load += new System.EventHandler(this.formChat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
