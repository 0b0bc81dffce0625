/*
 * Shows one PlayerProfile in a fixed dialog. The caller sets Profile and then calls
 * PopulateProfile. That method reads named properties by reflection into two list view groups,
 * adds one image per achievement to the right-hand panel and sets the title. If Profile is still
 * null when PopulateProfile runs, it throws. Nothing clears the list or the panel, so a second
 * PopulateProfile call appends duplicate rows and images. The Paint handler draws a diagonal
 * gradient behind the controls.
 */
namespace Mystic.Client.Poker
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Mystic.UICommon;
    using System.Text.RegularExpressions;
    using Mystic.Utility;    

    /// <summary>
    /// The player profile form.
    /// </summary>
    public class formPlayerProfile : IFormInterface
    {
        /// <summary>
        /// The instance.
        /// </summary>
        public static formPlayerProfile Instance;

        /// <summary>
        /// The list view profile.
        /// </summary>
        private ListView listViewProfile;

        /// <summary>
        /// The column header 1.
        /// </summary>
        private ColumnHeader columnHeader1;

        /// <summary>
        /// The column header 2.
        /// </summary>
        private ColumnHeader columnHeader2;

        /// <summary>
        /// The button close.
        /// </summary>
        private GelButton buttonClose;

        /// <summary>
        /// The achievements panel.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = new Container();

        /// <summary>
        /// The local profile.
        /// </summary>
        private PlayerProfile profile = null;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="formPlayerProfile"/> class.
        /// </summary>
        public formPlayerProfile()
        {
            // Each new form overwrites Instance, and nothing here clears it, so it refers to the
            // most recently constructed form even after that form closes.
            Instance = this;
            // The components field is created by its initializer before this call, so the tooltips
            // that LoadAchievements registers with it have a container to belong to.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components field is never null here, so this always disposes the per-achievement
            // tooltips registered with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewGroup listViewGroup1 = new ListViewGroup("Player History", HorizontalAlignment.Center);
            ListViewGroup listViewGroup2 = new ListViewGroup("Hand History", HorizontalAlignment.Center);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(formPlayerProfile));
            this.listViewProfile = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.buttonClose = new GelButton();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // listViewProfile
            // 
            this.listViewProfile.BackColor = Color.Black;
            this.listViewProfile.BorderStyle = BorderStyle.FixedSingle;
            this.listViewProfile.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listViewProfile.Font = new Font("Rockwell", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewProfile.ForeColor = Color.WhiteSmoke;
            this.listViewProfile.FullRowSelect = true;
            listViewGroup1.Header = "Player History";
            listViewGroup1.HeaderAlignment = HorizontalAlignment.Center;
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "Hand History";
            listViewGroup2.HeaderAlignment = HorizontalAlignment.Center;
            listViewGroup2.Name = "listViewGroup2";
            this.listViewProfile.Groups.AddRange(new ListViewGroup[] { listViewGroup1, listViewGroup2 });
            this.listViewProfile.HeaderStyle = ColumnHeaderStyle.None;
            this.listViewProfile.Location = new Point(13, 13);
            this.listViewProfile.Margin = new Padding(4, 3, 4, 3);
            this.listViewProfile.MultiSelect = false;
            this.listViewProfile.Name = "listViewProfile";
            this.listViewProfile.Size = new Size(310, 297);
            this.listViewProfile.TabIndex = 15;
            this.listViewProfile.UseCompatibleStateImageBehavior = false;
            this.listViewProfile.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 80;
            // 
            // buttonClose
            // 
            this.buttonClose.CheckBoxMode = false;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.DisableHighlightEffects = false;
            this.buttonClose.ForeColor = Color.White;
            this.buttonClose.GradientBottom = Color.Black;
            this.buttonClose.GradientTop = Color.FromArgb(64, 64, 64);
            this.buttonClose.ImageSize = new Size(0, 0);
            this.buttonClose.IsChecked = false;
            this.buttonClose.Location = new Point(275, 333);
            this.buttonClose.Margin = new Padding(4, 3, 4, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(113, 33);
            this.buttonClose.StretchImage = false;
            this.buttonClose.TabIndex = 16;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Location = new Point(330, 13);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(310, 297);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // formPlayerProfile
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(648, 383);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.listViewProfile);
            this.DoubleBuffered = true;
            this.Font = new Font("Rockwell", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formPlayerProfile";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Paint += new PaintEventHandler(this.formPlayerProfile_Paint);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the achievements.
        /// </summary>
        /// <param name="achievementBits">
        /// The achievement bits.
        /// </param>
        private void LoadAchievements(int achievementBits)
        {
            // Each Achievement returned for the given bit field becomes one image in
            // flowLayoutPanel1, in the order returned.
            Achievements achievements = new Achievements();
            foreach (Achievement a in achievements.GetAchievements(achievementBits))
            {
                // One tooltip is made per achievement image and is reached only through that
                // image's hover handler; the form's components dispose of it.
                ToolTip tooltip = new ToolTip(this.components);
                AchievementImage pb = new AchievementImage
                {
                    Visible = true,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    Width = 135,
                    Height = 70,
                    Description = a.AchievementDescription,
                    ShortName = a.AchievementName,
                    AchievementIndexID = a.AchievementID
                };

                // The tooltip and pb are declared inside the loop, so each lambda captures its own
                // pair and shows that image's own description.
                pb.MouseHover += (s, e) => tooltip.SetToolTip(pb, pb.Description);
                pb.IsAchieved = a.IsAchieved;

                // flowLayoutPanel1 wraps the fixed 135 by 70 images and has AutoScroll set, so
                // images that do not fit can be reached by scrolling.
                this.flowLayoutPanel1.Controls.Add(pb);
            }
        }

        /// <summary>
        /// Called when [paint].
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.
        /// </param>
        private void formPlayerProfile_Paint(object sender, PaintEventArgs e)
        {
            // The brush spans the whole client area, running from CornflowerBlue to Black along
            // the top-left to bottom-right diagonal.
            using (LinearGradientBrush gbrush = new LinearGradientBrush(
                this.ClientRectangle, Color.CornflowerBlue, Color.Black, LinearGradientMode.ForwardDiagonal))
            {
                // A focus of 0.5 puts the pure end color, Black, in the middle of the diagonal and
                // fades back to CornflowerBlue at both corners.
                gbrush.SetSigmaBellShape(0.5f);
                e.Graphics.FillRectangle(gbrush, this.ClientRectangle);
            }
        }

        /// <summary>
        /// Populates the profile.
        /// </summary>
        public void PopulateProfile()
        {
            // Each name must match a public property of PlayerProfile exactly. If a name does not
            // match, GetProperty returns null and the chained GetValue throws; a property whose
            // value is null throws at ToString.
            string[] playerStats = 
            {
                 "NickName",
                 "TotalChips",
                 "Rank",
                 "AggressionFactor",
                 "AggressionFrequency",
                 "Bets",
                 "Calls",
                 "Raises",
                 "Checks",
                 "Folds",
                 "FlopsSeen",
                 "TurnsSeen",
                 "RiversSeen",
                 "ShowdownsSeen",
                 "HandsPlayed",
                 "PotWins",
                 "PotLosses",
                 "PlayersEliminated",
                 "WinsAsBounty",
                 "TournamentWins",
                 "SitAndGoWins",                 
                 "BestOverAllHand",
                 "AchievementsCompleted"
            };

            foreach (string p in playerStats)
            {
                string ply = p;
                string val = Profile.GetType().GetProperty(ply).GetValue(Profile, null).ToString();

                // The regex inserts a space only between a lowercase and an uppercase letter. For
                // example, "AggressionFactor" becomes "Aggression Factor", while "ThreeOfAKind"
                // becomes "Three Of AKind" because "AK" is two capitals in a row. Groups[0] is
                // "Player History", the first group added in InitializeComponent.
                listViewProfile.Items.Add(new ListViewItem(new string[] { Regex.Replace(ply, "([a-z])([A-Z])", "$1 $2"), val })
                { Group = listViewProfile.Groups[0] });
            }

            // These names follow the same reflection rule as playerStats, and their rows go into
            // Groups[1], which is "Hand History".
            string[] handStats = 
            {
                 "HighCard",
                 "Pair",
                 "TwoPair",
                 "ThreeOfAKind",
                 "Straight",
                 "Flush",
                 "FullHouse",
                 "FourOfAKind",
                 "StraightFlush",                 
                 "RoyalFlush"
            };

            foreach (string p in handStats)
            {
                string ply = p;
                string val = Profile.GetType().GetProperty(ply).GetValue(Profile, null).ToString();

                listViewProfile.Items.Add(new ListViewItem(new string[] { Regex.Replace(ply, "([a-z])([A-Z])", "$1 $2"), val })
                { Group = listViewProfile.Groups[1] });
            }            

            // Only the value column is fitted to its widest entry; the name column keeps its
            // designer width of 160.
            listViewProfile.Columns[1].AutoResize(System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent);
            // The AchievementBits value passes through ToInt with 0 as its second argument, and
            // the resulting int selects which achievements LoadAchievements shows.
            LoadAchievements(Profile.AchievementBits.ToInt(0));
            this.Text = "Player Profile: " + Profile.NickName;
        }

        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        public PlayerProfile Profile
        {
            get { return this.profile; }
            set { this.profile = value; }
        }

        #region Event Handlers

        /// <summary>
        /// Buttons the close_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void buttonClose_Click(object sender, EventArgs e)
        {           
            // The button's DialogResult is Cancel and it is also the form's CancelButton, so
            // pressing Esc triggers this same click.
            this.Close();
        }

        #endregion
    }
}
