namespace Mystic.Client.Poker
{
    partial class formGameTable
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formGameTable));
            this.pictureBoxBoard1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxBoard2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxBoard3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxBoard4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxBoard5 = new System.Windows.Forms.PictureBox();
            this.aniCard = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPreferences = new Mystic.UICommon.GelButton();
            this.buttonGameTimer = new Mystic.UICommon.GelButton();
            this.buttonUsers = new Mystic.UICommon.GelButton();
            this.buttonToggleChat = new Mystic.UICommon.GelButton();
            this.buttonRegistration = new Mystic.UICommon.GelButton();
            this.buttonTournamentSettings = new Mystic.UICommon.GelButton();
            this.newsPanel = new Mystic.UICommon.CustomPanel();
            this.webBrowserNews = new System.Windows.Forms.WebBrowser();
            this.panelUsers = new Mystic.UICommon.CustomPanel();
            this.listViewUsers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panelPokerClock = new Mystic.UICommon.CustomPanel();
            this.pokerClock1 = new Mystic.Client.Poker.Controls.PokerClock();
            this.labelHandDescription = new System.Windows.Forms.Label();
            this.TableChipStack = new Mystic.Client.Poker.Chips();
            this.chipStack5 = new Mystic.Client.Poker.Chips();
            this.playerFrame1 = new Mystic.Client.Poker.PlayerFrame();
            this.chipStack8 = new Mystic.Client.Poker.Chips();
            this.chipStack1 = new Mystic.Client.Poker.Chips();
            this.chipStack2 = new Mystic.Client.Poker.Chips();
            this.chipStack4 = new Mystic.Client.Poker.Chips();
            this.chipStack6 = new Mystic.Client.Poker.Chips();
            this.chipStack7 = new Mystic.Client.Poker.Chips();
            this.chipStack3 = new Mystic.Client.Poker.Chips();
            this.prePlayPanel = new Mystic.Client.Poker.Controls.PrePlayPanel();
            this.playerActionPanel = new Mystic.Client.Poker.Controls.ActionPanel();
            this.playerFrame3 = new Mystic.Client.Poker.PlayerFrame();
            this.playerFrame4 = new Mystic.Client.Poker.PlayerFrame();
            this.playerFrame5 = new Mystic.Client.Poker.PlayerFrame();
            this.playerFrame6 = new Mystic.Client.Poker.PlayerFrame();
            this.playerFrame7 = new Mystic.Client.Poker.PlayerFrame();
            this.playerFrame8 = new Mystic.Client.Poker.PlayerFrame();
            this.playerFrame2 = new Mystic.Client.Poker.PlayerFrame();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aniCard)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.newsPanel.SuspendLayout();
            this.panelUsers.SuspendLayout();
            this.panelPokerClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxBoard1
            // 
            this.pictureBoxBoard1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxBoard1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBoard1.Location = new System.Drawing.Point(334, 262);
            this.pictureBoxBoard1.Name = "pictureBoxBoard1";
            this.pictureBoxBoard1.Size = new System.Drawing.Size(50, 70);
            this.pictureBoxBoard1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBoard1.TabIndex = 0;
            this.pictureBoxBoard1.TabStop = false;
            this.pictureBoxBoard1.Visible = false;
            // 
            // pictureBoxBoard2
            // 
            this.pictureBoxBoard2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxBoard2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBoard2.Location = new System.Drawing.Point(406, 262);
            this.pictureBoxBoard2.Name = "pictureBoxBoard2";
            this.pictureBoxBoard2.Size = new System.Drawing.Size(50, 70);
            this.pictureBoxBoard2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBoard2.TabIndex = 1;
            this.pictureBoxBoard2.TabStop = false;
            this.pictureBoxBoard2.Visible = false;
            // 
            // pictureBoxBoard3
            // 
            this.pictureBoxBoard3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxBoard3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBoard3.Location = new System.Drawing.Point(478, 262);
            this.pictureBoxBoard3.Name = "pictureBoxBoard3";
            this.pictureBoxBoard3.Size = new System.Drawing.Size(50, 70);
            this.pictureBoxBoard3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBoard3.TabIndex = 2;
            this.pictureBoxBoard3.TabStop = false;
            this.pictureBoxBoard3.Visible = false;
            // 
            // pictureBoxBoard4
            // 
            this.pictureBoxBoard4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxBoard4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBoard4.Location = new System.Drawing.Point(550, 262);
            this.pictureBoxBoard4.Name = "pictureBoxBoard4";
            this.pictureBoxBoard4.Size = new System.Drawing.Size(50, 70);
            this.pictureBoxBoard4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBoard4.TabIndex = 3;
            this.pictureBoxBoard4.TabStop = false;
            this.pictureBoxBoard4.Visible = false;
            // 
            // pictureBoxBoard5
            // 
            this.pictureBoxBoard5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxBoard5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBoard5.Location = new System.Drawing.Point(622, 262);
            this.pictureBoxBoard5.Name = "pictureBoxBoard5";
            this.pictureBoxBoard5.Size = new System.Drawing.Size(50, 70);
            this.pictureBoxBoard5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBoard5.TabIndex = 4;
            this.pictureBoxBoard5.TabStop = false;
            this.pictureBoxBoard5.Visible = false;
            // 
            // aniCard
            // 
            this.aniCard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.aniCard.BackColor = System.Drawing.Color.Transparent;
            this.aniCard.Image = ((System.Drawing.Image)(resources.GetObject("aniCard.Image")));
            this.aniCard.Location = new System.Drawing.Point(492, 211);
            this.aniCard.Name = "aniCard";
            this.aniCard.Size = new System.Drawing.Size(36, 42);
            this.aniCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.aniCard.TabIndex = 29;
            this.aniCard.TabStop = false;
            this.aniCard.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.buttonPreferences);
            this.flowLayoutPanel1.Controls.Add(this.buttonGameTimer);
            this.flowLayoutPanel1.Controls.Add(this.buttonUsers);
            this.flowLayoutPanel1.Controls.Add(this.buttonToggleChat);
            this.flowLayoutPanel1.Controls.Add(this.buttonRegistration);
            this.flowLayoutPanel1.Controls.Add(this.buttonTournamentSettings);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(751, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(259, 45);
            this.flowLayoutPanel1.TabIndex = 46;
            // 
            // buttonPreferences
            // 
            this.buttonPreferences.CheckBoxMode = false;
            this.buttonPreferences.DisableHighlightEffects = true;
            this.buttonPreferences.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPreferences.ForeColor = System.Drawing.Color.White;
            this.buttonPreferences.GradientBottom = System.Drawing.Color.Black;
            this.buttonPreferences.GradientTop = System.Drawing.Color.DimGray;
            this.buttonPreferences.Image = ((System.Drawing.Image)(resources.GetObject("buttonPreferences.Image")));
            this.buttonPreferences.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonPreferences.IsChecked = false;
            this.buttonPreferences.Location = new System.Drawing.Point(219, 3);
            this.buttonPreferences.Name = "buttonPreferences";
            this.buttonPreferences.Size = new System.Drawing.Size(37, 36);
            this.buttonPreferences.StretchImage = false;
            this.buttonPreferences.TabIndex = 41;
            this.buttonPreferences.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPreferences.UseVisualStyleBackColor = true;
            this.buttonPreferences.Click += new System.EventHandler(this.buttonPreferences_Click);
            // 
            // buttonGameTimer
            // 
            this.buttonGameTimer.CheckBoxMode = false;
            this.buttonGameTimer.DisableHighlightEffects = false;
            this.buttonGameTimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGameTimer.ForeColor = System.Drawing.Color.White;
            this.buttonGameTimer.GradientBottom = System.Drawing.Color.Black;
            this.buttonGameTimer.GradientTop = System.Drawing.Color.DimGray;
            this.buttonGameTimer.Image = ((System.Drawing.Image)(resources.GetObject("buttonGameTimer.Image")));
            this.buttonGameTimer.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonGameTimer.IsChecked = false;
            this.buttonGameTimer.Location = new System.Drawing.Point(176, 3);
            this.buttonGameTimer.Name = "buttonGameTimer";
            this.buttonGameTimer.Size = new System.Drawing.Size(37, 36);
            this.buttonGameTimer.StretchImage = false;
            this.buttonGameTimer.TabIndex = 45;
            this.buttonGameTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonGameTimer.UseVisualStyleBackColor = true;
            this.buttonGameTimer.Visible = false;
            this.buttonGameTimer.Click += new System.EventHandler(this.buttonGameTimer_Click);
            // 
            // buttonUsers
            // 
            this.buttonUsers.CheckBoxMode = false;
            this.buttonUsers.DisableHighlightEffects = false;
            this.buttonUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUsers.ForeColor = System.Drawing.Color.White;
            this.buttonUsers.GradientBottom = System.Drawing.Color.Black;
            this.buttonUsers.GradientTop = System.Drawing.Color.DimGray;
            this.buttonUsers.Image = ((System.Drawing.Image)(resources.GetObject("buttonUsers.Image")));
            this.buttonUsers.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonUsers.IsChecked = false;
            this.buttonUsers.Location = new System.Drawing.Point(133, 3);
            this.buttonUsers.Name = "buttonUsers";
            this.buttonUsers.Size = new System.Drawing.Size(37, 36);
            this.buttonUsers.StretchImage = false;
            this.buttonUsers.TabIndex = 46;
            this.buttonUsers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonUsers.UseVisualStyleBackColor = true;
            this.buttonUsers.Visible = false;
            this.buttonUsers.Click += new System.EventHandler(this.buttonUsers_Click);
            // 
            // buttonToggleChat
            // 
            this.buttonToggleChat.CheckBoxMode = false;
            this.buttonToggleChat.DisableHighlightEffects = false;
            this.buttonToggleChat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonToggleChat.ForeColor = System.Drawing.Color.White;
            this.buttonToggleChat.GradientBottom = System.Drawing.Color.Black;
            this.buttonToggleChat.GradientTop = System.Drawing.Color.DimGray;
            this.buttonToggleChat.Image = ((System.Drawing.Image)(resources.GetObject("buttonToggleChat.Image")));
            this.buttonToggleChat.ImageSize = new System.Drawing.Size(24, 24);
            this.buttonToggleChat.IsChecked = false;
            this.buttonToggleChat.Location = new System.Drawing.Point(90, 3);
            this.buttonToggleChat.Name = "buttonToggleChat";
            this.buttonToggleChat.Size = new System.Drawing.Size(37, 36);
            this.buttonToggleChat.StretchImage = false;
            this.buttonToggleChat.TabIndex = 49;
            this.buttonToggleChat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonToggleChat.UseVisualStyleBackColor = true;
            this.buttonToggleChat.Click += new System.EventHandler(this.buttonToggleChat_Click);
            // 
            // buttonRegistration
            // 
            this.buttonRegistration.CheckBoxMode = false;
            this.buttonRegistration.DisableHighlightEffects = false;
            this.buttonRegistration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRegistration.ForeColor = System.Drawing.Color.White;
            this.buttonRegistration.GradientBottom = System.Drawing.Color.Black;
            this.buttonRegistration.GradientTop = System.Drawing.Color.DimGray;
            this.buttonRegistration.Image = ((System.Drawing.Image)(resources.GetObject("buttonRegistration.Image")));
            this.buttonRegistration.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonRegistration.IsChecked = false;
            this.buttonRegistration.Location = new System.Drawing.Point(47, 3);
            this.buttonRegistration.Name = "buttonRegistration";
            this.buttonRegistration.Size = new System.Drawing.Size(37, 36);
            this.buttonRegistration.StretchImage = false;
            this.buttonRegistration.TabIndex = 48;
            this.buttonRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRegistration.UseVisualStyleBackColor = true;
            this.buttonRegistration.Visible = false;
            this.buttonRegistration.Click += new System.EventHandler(this.buttonRegistration_Click);
            // 
            // buttonTournamentSettings
            // 
            this.buttonTournamentSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonTournamentSettings.BackgroundImage")));
            this.buttonTournamentSettings.CheckBoxMode = false;
            this.buttonTournamentSettings.DisableHighlightEffects = false;
            this.buttonTournamentSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTournamentSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTournamentSettings.ForeColor = System.Drawing.Color.White;
            this.buttonTournamentSettings.GradientBottom = System.Drawing.Color.Red;
            this.buttonTournamentSettings.GradientTop = System.Drawing.Color.Black;
            this.buttonTournamentSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonTournamentSettings.Image")));
            this.buttonTournamentSettings.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonTournamentSettings.IsChecked = false;
            this.buttonTournamentSettings.Location = new System.Drawing.Point(4, 3);
            this.buttonTournamentSettings.Name = "buttonTournamentSettings";
            this.buttonTournamentSettings.Size = new System.Drawing.Size(37, 36);
            this.buttonTournamentSettings.StretchImage = false;
            this.buttonTournamentSettings.TabIndex = 31;
            this.buttonTournamentSettings.UseVisualStyleBackColor = true;
            this.buttonTournamentSettings.Visible = false;
            this.buttonTournamentSettings.Click += new System.EventHandler(this.buttonTournamentSettings_Click);
            // 
            // newsPanel
            // 
            this.newsPanel.BackColor = System.Drawing.Color.Gray;
            this.newsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.newsPanel.Controls.Add(this.webBrowserNews);
            this.newsPanel.Font = new System.Drawing.Font("Rockwell Condensed", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newsPanel.ForeColor = System.Drawing.Color.White;
            this.newsPanel.GradientEnd = System.Drawing.Color.Black;
            this.newsPanel.GradientStart = System.Drawing.Color.CornflowerBlue;
            this.newsPanel.HeaderText = "News";
            this.newsPanel.HeaderTextColor = System.Drawing.Color.White;
            this.newsPanel.HideCloseButton = false;
            this.newsPanel.Location = new System.Drawing.Point(12, 466);
            this.newsPanel.Name = "newsPanel";
            this.newsPanel.Resizable = false;
            this.newsPanel.Size = new System.Drawing.Size(155, 133);
            this.newsPanel.TabIndex = 43;
            this.newsPanel.TitleBarColor = System.Drawing.Color.Black;
            this.newsPanel.Visible = false;
            // 
            // webBrowserNews
            // 
            this.webBrowserNews.AllowNavigation = false;
            this.webBrowserNews.AllowWebBrowserDrop = false;
            this.webBrowserNews.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowserNews.Location = new System.Drawing.Point(0, 23);
            this.webBrowserNews.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserNews.Name = "webBrowserNews";
            this.webBrowserNews.Size = new System.Drawing.Size(153, 108);
            this.webBrowserNews.TabIndex = 0;
            // 
            // panelUsers
            // 
            this.panelUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUsers.BackColor = System.Drawing.Color.Black;
            this.panelUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUsers.Controls.Add(this.listViewUsers);
            this.panelUsers.Font = new System.Drawing.Font("Rockwell Condensed", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelUsers.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelUsers.GradientEnd = System.Drawing.Color.Black;
            this.panelUsers.GradientStart = System.Drawing.Color.CornflowerBlue;
            this.panelUsers.HeaderText = "Users";
            this.panelUsers.HeaderTextColor = System.Drawing.Color.White;
            this.panelUsers.HideCloseButton = false;
            this.panelUsers.Location = new System.Drawing.Point(886, 54);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.Resizable = false;
            this.panelUsers.Size = new System.Drawing.Size(118, 169);
            this.panelUsers.TabIndex = 46;
            this.panelUsers.TitleBarColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelUsers.Enter += new System.EventHandler(this.panelUsers_Enter);
            // 
            // listViewUsers
            // 
            this.listViewUsers.BackColor = System.Drawing.Color.White;
            this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewUsers.Font = new System.Drawing.Font("Rockwell Condensed", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUsers.ForeColor = System.Drawing.Color.Black;
            this.listViewUsers.FullRowSelect = true;
            this.listViewUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewUsers.Location = new System.Drawing.Point(0, 22);
            this.listViewUsers.MultiSelect = false;
            this.listViewUsers.Name = "listViewUsers";
            this.listViewUsers.ShowGroups = false;
            this.listViewUsers.Size = new System.Drawing.Size(117, 146);
            this.listViewUsers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewUsers.TabIndex = 0;
            this.listViewUsers.UseCompatibleStateImageBehavior = false;
            this.listViewUsers.View = System.Windows.Forms.View.Details;
            this.listViewUsers.DoubleClick += new System.EventHandler(this.listViewUsers_DoubleClick);
            this.listViewUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewUsers_KeyDown);
            this.listViewUsers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listViewUsers_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 90;
            // 
            // panelPokerClock
            // 
            this.panelPokerClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPokerClock.Controls.Add(this.pokerClock1);
            this.panelPokerClock.Font = new System.Drawing.Font("Rockwell Condensed", 9.75F, System.Drawing.FontStyle.Bold);
            this.panelPokerClock.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelPokerClock.GradientEnd = System.Drawing.Color.Black;
            this.panelPokerClock.GradientStart = System.Drawing.Color.CornflowerBlue;
            this.panelPokerClock.HeaderText = "Poker Clock";
            this.panelPokerClock.HeaderTextColor = System.Drawing.Color.White;
            this.panelPokerClock.HideCloseButton = false;
            this.panelPokerClock.Location = new System.Drawing.Point(4, 1);
            this.panelPokerClock.Name = "panelPokerClock";
            this.panelPokerClock.Resizable = false;
            this.panelPokerClock.Size = new System.Drawing.Size(228, 109);
            this.panelPokerClock.TabIndex = 1;
            this.panelPokerClock.TitleBarColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelPokerClock.Visible = false;
            this.panelPokerClock.Enter += new System.EventHandler(this.panelPokerClock_Enter);
            // 
            // pokerClock1
            // 
            this.pokerClock1.BackColor = System.Drawing.Color.Black;
            this.pokerClock1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pokerClock1.Location = new System.Drawing.Point(0, 18);
            this.pokerClock1.Name = "pokerClock1";
            this.pokerClock1.Size = new System.Drawing.Size(227, 90);
            this.pokerClock1.TabIndex = 45;
            // 
            // labelHandDescription
            // 
            this.labelHandDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelHandDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelHandDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.labelHandDescription.ForeColor = System.Drawing.Color.White;
            this.labelHandDescription.Image = ((System.Drawing.Image)(resources.GetObject("labelHandDescription.Image")));
            this.labelHandDescription.Location = new System.Drawing.Point(353, 575);
            this.labelHandDescription.Name = "labelHandDescription";
            this.labelHandDescription.Size = new System.Drawing.Size(378, 23);
            this.labelHandDescription.TabIndex = 49;
            this.labelHandDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHandDescription.Visible = false;
            // 
            // TableChipStack
            // 
            this.TableChipStack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TableChipStack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableChipStack.IsPostHand = false;
            this.TableChipStack.IsTableStack = false;
            this.TableChipStack.Location = new System.Drawing.Point(468, 224);
            this.TableChipStack.Name = "TableChipStack";
            this.TableChipStack.Position = 4;
            this.TableChipStack.Size = new System.Drawing.Size(63, 15);
            this.TableChipStack.TabIndex = 40;
            this.TableChipStack.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.TableChipStack.Visible = false;
            // 
            // chipStack5
            // 
            this.chipStack5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack5.IsPostHand = false;
            this.chipStack5.IsTableStack = false;
            this.chipStack5.Location = new System.Drawing.Point(495, 170);
            this.chipStack5.Name = "chipStack5";
            this.chipStack5.Position = 5;
            this.chipStack5.Size = new System.Drawing.Size(63, 15);
            this.chipStack5.TabIndex = 36;
            this.chipStack5.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack5.Visible = false;
            // 
            // playerFrame1
            // 
            this.playerFrame1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame1.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame1.ChipCount = "";
            this.playerFrame1.EmptySeat = true;
            this.playerFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame1.FourCardDisplay = false;
            this.playerFrame1.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.Left;
            this.playerFrame1.Index = 1;
            this.playerFrame1.IsActiveTurn = false;
            this.playerFrame1.IsAllIn = false;
            this.playerFrame1.IsDealer = false;
            this.playerFrame1.IsFolded = false;
            this.playerFrame1.LastAction = null;
            this.playerFrame1.Location = new System.Drawing.Point(385, 435);
            this.playerFrame1.Name = "playerFrame1";
            this.playerFrame1.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame1.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame1.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame1.PlayerBits = 0;
            this.playerFrame1.PlayerImage = null;
            this.playerFrame1.PlayerName = "";
            this.playerFrame1.Size = new System.Drawing.Size(235, 131);
            this.playerFrame1.TabIndex = 7;
            this.playerFrame1.Visible = false;
            // 
            // chipStack8
            // 
            this.chipStack8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack8.IsPostHand = false;
            this.chipStack8.IsTableStack = false;
            this.chipStack8.Location = new System.Drawing.Point(648, 364);
            this.chipStack8.Name = "chipStack8";
            this.chipStack8.Position = 8;
            this.chipStack8.Size = new System.Drawing.Size(63, 15);
            this.chipStack8.TabIndex = 39;
            this.chipStack8.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack8.Visible = false;
            // 
            // chipStack1
            // 
            this.chipStack1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack1.IsPostHand = false;
            this.chipStack1.IsTableStack = false;
            this.chipStack1.Location = new System.Drawing.Point(495, 400);
            this.chipStack1.Name = "chipStack1";
            this.chipStack1.Position = 1;
            this.chipStack1.Size = new System.Drawing.Size(63, 15);
            this.chipStack1.TabIndex = 32;
            this.chipStack1.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack1.Visible = false;
            // 
            // chipStack2
            // 
            this.chipStack2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack2.IsPostHand = false;
            this.chipStack2.IsTableStack = false;
            this.chipStack2.Location = new System.Drawing.Point(337, 364);
            this.chipStack2.Name = "chipStack2";
            this.chipStack2.Position = 2;
            this.chipStack2.Size = new System.Drawing.Size(63, 15);
            this.chipStack2.TabIndex = 33;
            this.chipStack2.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack2.Visible = false;
            // 
            // chipStack4
            // 
            this.chipStack4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack4.IsPostHand = false;
            this.chipStack4.IsTableStack = false;
            this.chipStack4.Location = new System.Drawing.Point(337, 214);
            this.chipStack4.Name = "chipStack4";
            this.chipStack4.Position = 4;
            this.chipStack4.Size = new System.Drawing.Size(63, 15);
            this.chipStack4.TabIndex = 35;
            this.chipStack4.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack4.Visible = false;
            // 
            // chipStack6
            // 
            this.chipStack6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack6.IsPostHand = false;
            this.chipStack6.IsTableStack = false;
            this.chipStack6.Location = new System.Drawing.Point(648, 214);
            this.chipStack6.Name = "chipStack6";
            this.chipStack6.Position = 6;
            this.chipStack6.Size = new System.Drawing.Size(63, 15);
            this.chipStack6.TabIndex = 37;
            this.chipStack6.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack6.Visible = false;
            // 
            // chipStack7
            // 
            this.chipStack7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack7.IsPostHand = false;
            this.chipStack7.IsTableStack = false;
            this.chipStack7.Location = new System.Drawing.Point(691, 295);
            this.chipStack7.Name = "chipStack7";
            this.chipStack7.Position = 7;
            this.chipStack7.Size = new System.Drawing.Size(63, 15);
            this.chipStack7.TabIndex = 38;
            this.chipStack7.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack7.Visible = false;
            // 
            // chipStack3
            // 
            this.chipStack3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chipStack3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chipStack3.IsPostHand = false;
            this.chipStack3.IsTableStack = false;
            this.chipStack3.Location = new System.Drawing.Point(265, 295);
            this.chipStack3.Name = "chipStack3";
            this.chipStack3.Position = 3;
            this.chipStack3.Size = new System.Drawing.Size(63, 15);
            this.chipStack3.TabIndex = 34;
            this.chipStack3.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.chipStack3.Visible = false;
            // 
            // prePlayPanel
            // 
            this.prePlayPanel.Actions = null;
            this.prePlayPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prePlayPanel.BackColor = System.Drawing.Color.Transparent;
            this.prePlayPanel.Location = new System.Drawing.Point(12, 605);
            this.prePlayPanel.Name = "prePlayPanel";
            this.prePlayPanel.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.prePlayPanel.OverrideForegroundColor = System.Drawing.Color.White;
            this.prePlayPanel.Size = new System.Drawing.Size(436, 37);
            this.prePlayPanel.TabIndex = 47;
            this.prePlayPanel.Visible = false;
            // 
            // playerActionPanel
            // 
            this.playerActionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.playerActionPanel.BackColor = System.Drawing.Color.Transparent;
            this.playerActionPanel.BetOrRaise = null;
            this.playerActionPanel.Location = new System.Drawing.Point(593, 558);
            this.playerActionPanel.MaximumChips = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.playerActionPanel.MinimumBet = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.playerActionPanel.MinMaxSettings = null;
            this.playerActionPanel.Name = "playerActionPanel";
            this.playerActionPanel.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerActionPanel.OverrideForegroundColor = System.Drawing.Color.White;
            this.playerActionPanel.SelectedRaise = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.playerActionPanel.Size = new System.Drawing.Size(414, 84);
            this.playerActionPanel.TabIndex = 15;
            this.playerActionPanel.Visible = false;
            // 
            // playerFrame3
            // 
            this.playerFrame3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame3.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame3.ChipCount = "";
            this.playerFrame3.EmptySeat = true;
            this.playerFrame3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame3.FourCardDisplay = false;
            this.playerFrame3.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.Left;
            this.playerFrame3.Index = 3;
            this.playerFrame3.IsActiveTurn = false;
            this.playerFrame3.IsAllIn = false;
            this.playerFrame3.IsDealer = false;
            this.playerFrame3.IsFolded = false;
            this.playerFrame3.LastAction = null;
            this.playerFrame3.Location = new System.Drawing.Point(22, 237);
            this.playerFrame3.Name = "playerFrame3";
            this.playerFrame3.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame3.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame3.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame3.PlayerBits = 0;
            this.playerFrame3.PlayerImage = null;
            this.playerFrame3.PlayerName = "";
            this.playerFrame3.Size = new System.Drawing.Size(237, 131);
            this.playerFrame3.TabIndex = 13;
            this.playerFrame3.Visible = false;
            // 
            // playerFrame4
            // 
            this.playerFrame4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame4.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame4.ChipCount = "";
            this.playerFrame4.EmptySeat = true;
            this.playerFrame4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame4.FourCardDisplay = false;
            this.playerFrame4.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.Bottom;
            this.playerFrame4.Index = 4;
            this.playerFrame4.IsActiveTurn = false;
            this.playerFrame4.IsAllIn = false;
            this.playerFrame4.IsDealer = false;
            this.playerFrame4.IsFolded = false;
            this.playerFrame4.LastAction = null;
            this.playerFrame4.Location = new System.Drawing.Point(113, 70);
            this.playerFrame4.Name = "playerFrame4";
            this.playerFrame4.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame4.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame4.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame4.PlayerBits = 0;
            this.playerFrame4.PlayerImage = null;
            this.playerFrame4.PlayerName = "";
            this.playerFrame4.Size = new System.Drawing.Size(231, 138);
            this.playerFrame4.TabIndex = 12;
            this.playerFrame4.Visible = false;
            // 
            // playerFrame5
            // 
            this.playerFrame5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame5.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame5.ChipCount = "";
            this.playerFrame5.EmptySeat = true;
            this.playerFrame5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame5.FourCardDisplay = false;
            this.playerFrame5.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.Bottom;
            this.playerFrame5.Index = 5;
            this.playerFrame5.IsActiveTurn = false;
            this.playerFrame5.IsAllIn = false;
            this.playerFrame5.IsDealer = false;
            this.playerFrame5.IsFolded = false;
            this.playerFrame5.LastAction = null;
            this.playerFrame5.Location = new System.Drawing.Point(385, 33);
            this.playerFrame5.Name = "playerFrame5";
            this.playerFrame5.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame5.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame5.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame5.PlayerBits = 0;
            this.playerFrame5.PlayerImage = null;
            this.playerFrame5.PlayerName = "";
            this.playerFrame5.Size = new System.Drawing.Size(235, 131);
            this.playerFrame5.TabIndex = 11;
            this.playerFrame5.Visible = false;
            // 
            // playerFrame6
            // 
            this.playerFrame6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame6.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame6.ChipCount = "";
            this.playerFrame6.EmptySeat = true;
            this.playerFrame6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame6.FourCardDisplay = false;
            this.playerFrame6.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.RightBottom;
            this.playerFrame6.Index = 6;
            this.playerFrame6.IsActiveTurn = false;
            this.playerFrame6.IsAllIn = false;
            this.playerFrame6.IsDealer = false;
            this.playerFrame6.IsFolded = false;
            this.playerFrame6.LastAction = null;
            this.playerFrame6.Location = new System.Drawing.Point(691, 70);
            this.playerFrame6.Name = "playerFrame6";
            this.playerFrame6.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame6.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame6.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame6.PlayerBits = 0;
            this.playerFrame6.PlayerImage = null;
            this.playerFrame6.PlayerName = "";
            this.playerFrame6.Size = new System.Drawing.Size(243, 138);
            this.playerFrame6.TabIndex = 10;
            this.playerFrame6.Visible = false;
            // 
            // playerFrame7
            // 
            this.playerFrame7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame7.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame7.ChipCount = "";
            this.playerFrame7.EmptySeat = true;
            this.playerFrame7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame7.FourCardDisplay = false;
            this.playerFrame7.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.Right;
            this.playerFrame7.Index = 7;
            this.playerFrame7.IsActiveTurn = false;
            this.playerFrame7.IsAllIn = false;
            this.playerFrame7.IsDealer = false;
            this.playerFrame7.IsFolded = false;
            this.playerFrame7.LastAction = null;
            this.playerFrame7.Location = new System.Drawing.Point(754, 237);
            this.playerFrame7.Name = "playerFrame7";
            this.playerFrame7.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame7.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame7.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame7.PlayerBits = 0;
            this.playerFrame7.PlayerImage = null;
            this.playerFrame7.PlayerName = "";
            this.playerFrame7.Size = new System.Drawing.Size(245, 131);
            this.playerFrame7.TabIndex = 9;
            this.playerFrame7.Visible = false;
            // 
            // playerFrame8
            // 
            this.playerFrame8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame8.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame8.ChipCount = "";
            this.playerFrame8.EmptySeat = true;
            this.playerFrame8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame8.FourCardDisplay = false;
            this.playerFrame8.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.Right;
            this.playerFrame8.Index = 8;
            this.playerFrame8.IsActiveTurn = false;
            this.playerFrame8.IsAllIn = false;
            this.playerFrame8.IsDealer = false;
            this.playerFrame8.IsFolded = false;
            this.playerFrame8.LastAction = null;
            this.playerFrame8.Location = new System.Drawing.Point(691, 410);
            this.playerFrame8.Name = "playerFrame8";
            this.playerFrame8.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame8.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame8.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame8.PlayerBits = 0;
            this.playerFrame8.PlayerImage = null;
            this.playerFrame8.PlayerName = "";
            this.playerFrame8.Size = new System.Drawing.Size(250, 131);
            this.playerFrame8.TabIndex = 8;
            this.playerFrame8.Visible = false;
            // 
            // playerFrame2
            // 
            this.playerFrame2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playerFrame2.BackColor = System.Drawing.Color.Transparent;
            this.playerFrame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.playerFrame2.ChipCount = "";
            this.playerFrame2.EmptySeat = true;
            this.playerFrame2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerFrame2.FourCardDisplay = false;
            this.playerFrame2.FramePosition = Mystic.Client.Poker.PlayerFrame.FrameAlignment.Left;
            this.playerFrame2.Index = 2;
            this.playerFrame2.IsActiveTurn = false;
            this.playerFrame2.IsAllIn = false;
            this.playerFrame2.IsDealer = false;
            this.playerFrame2.IsFolded = false;
            this.playerFrame2.LastAction = null;
            this.playerFrame2.Location = new System.Drawing.Point(129, 410);
            this.playerFrame2.Name = "playerFrame2";
            this.playerFrame2.OverrideColor = System.Drawing.Color.CornflowerBlue;
            this.playerFrame2.OverrideFontColor = System.Drawing.Color.White;
            this.playerFrame2.OverrideTurnColor = System.Drawing.Color.Red;
            this.playerFrame2.PlayerBits = 0;
            this.playerFrame2.PlayerImage = null;
            this.playerFrame2.PlayerName = "";
            this.playerFrame2.Size = new System.Drawing.Size(233, 131);
            this.playerFrame2.TabIndex = 6;
            this.playerFrame2.Visible = false;
            // 
            // formGameTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 642);
            this.Controls.Add(this.labelHandDescription);
            this.Controls.Add(this.panelUsers);
            this.Controls.Add(this.panelPokerClock);
            this.Controls.Add(this.TableChipStack);
            this.Controls.Add(this.chipStack5);
            this.Controls.Add(this.playerFrame1);
            this.Controls.Add(this.newsPanel);
            this.Controls.Add(this.chipStack8);
            this.Controls.Add(this.chipStack1);
            this.Controls.Add(this.chipStack2);
            this.Controls.Add(this.chipStack4);
            this.Controls.Add(this.chipStack6);
            this.Controls.Add(this.chipStack7);
            this.Controls.Add(this.chipStack3);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.prePlayPanel);
            this.Controls.Add(this.aniCard);
            this.Controls.Add(this.playerActionPanel);
            this.Controls.Add(this.playerFrame3);
            this.Controls.Add(this.playerFrame4);
            this.Controls.Add(this.playerFrame5);
            this.Controls.Add(this.playerFrame6);
            this.Controls.Add(this.playerFrame7);
            this.Controls.Add(this.playerFrame8);
            this.Controls.Add(this.playerFrame2);
            this.Controls.Add(this.pictureBoxBoard5);
            this.Controls.Add(this.pictureBoxBoard4);
            this.Controls.Add(this.pictureBoxBoard3);
            this.Controls.Add(this.pictureBoxBoard2);
            this.Controls.Add(this.pictureBoxBoard1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 680);
            this.Name = "formGameTable";
            this.Text = "Mystic Poker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formGameTable_FormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formGameTable_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBoard5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aniCard)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.newsPanel.ResumeLayout(false);
            this.panelUsers.ResumeLayout(false);
            this.panelPokerClock.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxBoard1;
        private System.Windows.Forms.PictureBox pictureBoxBoard2;
        private System.Windows.Forms.PictureBox pictureBoxBoard3;
        private System.Windows.Forms.PictureBox pictureBoxBoard4;
        private System.Windows.Forms.PictureBox pictureBoxBoard5;
        private PlayerFrame playerFrame2;
        private PlayerFrame playerFrame1;
        private PlayerFrame playerFrame8;
        private PlayerFrame playerFrame7;
        private PlayerFrame playerFrame6;
        private PlayerFrame playerFrame5;
        private PlayerFrame playerFrame4;
        private PlayerFrame playerFrame3;
        private Mystic.Client.Poker.Controls.ActionPanel playerActionPanel;
        private System.Windows.Forms.PictureBox aniCard;
        private Mystic.UICommon.GelButton buttonTournamentSettings;
        private Chips chipStack1;
        private Chips chipStack2;
        private Chips chipStack3;
        private Chips chipStack4;
        private Chips chipStack5;
        private Chips chipStack6;
        private Chips chipStack7;
        private Chips chipStack8;
        private Chips TableChipStack;
        private Mystic.UICommon.GelButton buttonPreferences;
        private Mystic.UICommon.CustomPanel newsPanel;
        private System.Windows.Forms.WebBrowser webBrowserNews;
        private Mystic.UICommon.CustomPanel panelPokerClock;
        private Mystic.UICommon.GelButton buttonGameTimer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Mystic.UICommon.GelButton buttonUsers;
        private Mystic.UICommon.CustomPanel panelUsers;
        private System.Windows.Forms.ListView listViewUsers;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Mystic.Client.Poker.Controls.PrePlayPanel prePlayPanel;
        private Mystic.UICommon.GelButton buttonRegistration;
        private Mystic.UICommon.GelButton buttonToggleChat;
        private System.Windows.Forms.Label labelHandDescription;
        public Mystic.Client.Poker.Controls.PokerClock pokerClock1;
    }
}
