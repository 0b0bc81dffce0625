namespace Mystic.Client.Poker
{
    partial class formTournamentDirector
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formTournamentDirector));
            this.buttonUpdateConfiguration = new Mystic.UICommon.GelButton();
            this.gridTables = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Join = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Players = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Minutes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonUpdateAllTables = new Mystic.UICommon.GelButton();
            this.buttonSelectAll = new Mystic.UICommon.GelButton();
            this.buttonSelectNone = new Mystic.UICommon.GelButton();
            this.buttonPause = new Mystic.UICommon.GelButton();
            this.buttonRefresh = new Mystic.UICommon.GelButton();
            this.buttonUpdateLobby = new Mystic.UICommon.GelButton();
            this.buttonStart = new Mystic.UICommon.GelButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonLobbyStats = new Mystic.UICommon.GelButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelPlayerCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelCurrentLevel = new System.Windows.Forms.ToolStripStatusLabel();
            this.customPanel1 = new Mystic.UICommon.CustomPanel();
            this.listViewUsers = new System.Windows.Forms.ListView();
            this.PlayerName = new System.Windows.Forms.ColumnHeader();
            this.ChipCount = new System.Windows.Forms.ColumnHeader();
            this.Table = new System.Windows.Forms.ColumnHeader();
            this.panelTables = new Mystic.UICommon.CustomPanel();
            this.gridTableSettings = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelRoomSettings = new Mystic.UICommon.CustomPanel();
            this.buttonUpdateTournament = new Mystic.UICommon.GelButton();
            this.buttonOpacity = new Mystic.UICommon.GelButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.panelTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTableSettings)).BeginInit();
            this.panelRoomSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonUpdateConfiguration
            // 
            this.buttonUpdateConfiguration.CheckBoxMode = false;
            this.buttonUpdateConfiguration.DisableHighlightEffects = false;
            this.buttonUpdateConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateConfiguration.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateConfiguration.GradientBottom = System.Drawing.Color.Red;
            this.buttonUpdateConfiguration.GradientTop = System.Drawing.Color.Black;
            this.buttonUpdateConfiguration.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonUpdateConfiguration.IsChecked = false;
            this.buttonUpdateConfiguration.Location = new System.Drawing.Point(3, 242);
            this.buttonUpdateConfiguration.Name = "buttonUpdateConfiguration";
            this.buttonUpdateConfiguration.Size = new System.Drawing.Size(111, 23);
            this.buttonUpdateConfiguration.StretchImage = false;
            this.buttonUpdateConfiguration.TabIndex = 5;
            this.buttonUpdateConfiguration.Text = "Update Current";
            this.buttonUpdateConfiguration.UseVisualStyleBackColor = true;
            this.buttonUpdateConfiguration.Click += new System.EventHandler(this.buttonUpdateConfiguration_Click);
            // 
            // gridTables
            // 
            this.gridTables.AllowUserToAddRows = false;
            this.gridTables.AllowUserToDeleteRows = false;
            this.gridTables.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gridTables.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridTables.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTables.BackgroundColor = System.Drawing.Color.Black;
            this.gridTables.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridTables.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTables.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridTables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column2,
            this.Join,
            this.Column3,
            this.Players,
            this.Minutes});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridTables.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridTables.GridColor = System.Drawing.Color.White;
            this.gridTables.Location = new System.Drawing.Point(3, 59);
            this.gridTables.MultiSelect = false;
            this.gridTables.Name = "gridTables";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTables.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridTables.RowHeadersVisible = false;
            this.gridTables.ShowCellToolTips = false;
            this.gridTables.Size = new System.Drawing.Size(348, 177);
            this.gridTables.TabIndex = 16;
            this.gridTables.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTables_CellContentClick);
            this.gridTables.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridTables_DataError);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Table";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Selected";
            this.Column2.Name = "Column2";
            // 
            // Join
            // 
            this.Join.HeaderText = "";
            this.Join.Name = "Join";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Status";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Players
            // 
            this.Players.HeaderText = "Players";
            this.Players.Name = "Players";
            this.Players.ReadOnly = true;
            // 
            // Minutes
            // 
            this.Minutes.HeaderText = "Minutes";
            this.Minutes.Name = "Minutes";
            this.Minutes.ReadOnly = true;
            // 
            // buttonUpdateAllTables
            // 
            this.buttonUpdateAllTables.CheckBoxMode = false;
            this.buttonUpdateAllTables.DisableHighlightEffects = false;
            this.buttonUpdateAllTables.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateAllTables.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateAllTables.GradientBottom = System.Drawing.Color.Red;
            this.buttonUpdateAllTables.GradientTop = System.Drawing.Color.Black;
            this.buttonUpdateAllTables.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonUpdateAllTables.IsChecked = false;
            this.buttonUpdateAllTables.Location = new System.Drawing.Point(240, 242);
            this.buttonUpdateAllTables.Name = "buttonUpdateAllTables";
            this.buttonUpdateAllTables.Size = new System.Drawing.Size(111, 23);
            this.buttonUpdateAllTables.StretchImage = false;
            this.buttonUpdateAllTables.TabIndex = 17;
            this.buttonUpdateAllTables.Text = "Update Selected";
            this.buttonUpdateAllTables.UseVisualStyleBackColor = true;
            this.buttonUpdateAllTables.Click += new System.EventHandler(this.buttonUpdateAllTables_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.CheckBoxMode = false;
            this.buttonSelectAll.DisableHighlightEffects = false;
            this.buttonSelectAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectAll.ForeColor = System.Drawing.Color.White;
            this.buttonSelectAll.GradientBottom = System.Drawing.Color.Red;
            this.buttonSelectAll.GradientTop = System.Drawing.Color.Black;
            this.buttonSelectAll.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonSelectAll.IsChecked = false;
            this.buttonSelectAll.Location = new System.Drawing.Point(3, 30);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(85, 23);
            this.buttonSelectAll.StretchImage = false;
            this.buttonSelectAll.TabIndex = 18;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonSelectNone
            // 
            this.buttonSelectNone.CheckBoxMode = false;
            this.buttonSelectNone.DisableHighlightEffects = false;
            this.buttonSelectNone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectNone.ForeColor = System.Drawing.Color.White;
            this.buttonSelectNone.GradientBottom = System.Drawing.Color.Red;
            this.buttonSelectNone.GradientTop = System.Drawing.Color.Black;
            this.buttonSelectNone.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonSelectNone.IsChecked = false;
            this.buttonSelectNone.Location = new System.Drawing.Point(94, 30);
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.Size = new System.Drawing.Size(85, 23);
            this.buttonSelectNone.StretchImage = false;
            this.buttonSelectNone.TabIndex = 19;
            this.buttonSelectNone.Text = "Select None";
            this.buttonSelectNone.UseVisualStyleBackColor = true;
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.CheckBoxMode = false;
            this.buttonPause.DisableHighlightEffects = false;
            this.buttonPause.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPause.ForeColor = System.Drawing.Color.White;
            this.buttonPause.GradientBottom = System.Drawing.Color.Black;
            this.buttonPause.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonPause.IsChecked = false;
            this.buttonPause.Location = new System.Drawing.Point(133, 3);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(124, 23);
            this.buttonPause.StretchImage = false;
            this.buttonPause.TabIndex = 20;
            this.buttonPause.Text = "Toggle Pause";
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.CheckBoxMode = false;
            this.buttonRefresh.DisableHighlightEffects = false;
            this.buttonRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefresh.ForeColor = System.Drawing.Color.White;
            this.buttonRefresh.GradientBottom = System.Drawing.Color.Black;
            this.buttonRefresh.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonRefresh.IsChecked = false;
            this.buttonRefresh.Location = new System.Drawing.Point(263, 3);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(124, 23);
            this.buttonRefresh.StretchImage = false;
            this.buttonRefresh.TabIndex = 21;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonUpdateLobby
            // 
            this.buttonUpdateLobby.CheckBoxMode = false;
            this.buttonUpdateLobby.DisableHighlightEffects = false;
            this.buttonUpdateLobby.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateLobby.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateLobby.GradientBottom = System.Drawing.Color.Black;
            this.buttonUpdateLobby.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonUpdateLobby.IsChecked = false;
            this.buttonUpdateLobby.Location = new System.Drawing.Point(393, 3);
            this.buttonUpdateLobby.Name = "buttonUpdateLobby";
            this.buttonUpdateLobby.Size = new System.Drawing.Size(124, 23);
            this.buttonUpdateLobby.StretchImage = false;
            this.buttonUpdateLobby.TabIndex = 23;
            this.buttonUpdateLobby.Text = "Post Scores";
            this.buttonUpdateLobby.UseVisualStyleBackColor = true;
            this.buttonUpdateLobby.Click += new System.EventHandler(this.buttonUpdateLobby_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.CheckBoxMode = false;
            this.buttonStart.DisableHighlightEffects = false;
            this.buttonStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.ForeColor = System.Drawing.Color.White;
            this.buttonStart.GradientBottom = System.Drawing.Color.Black;
            this.buttonStart.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonStart.IsChecked = false;
            this.buttonStart.Location = new System.Drawing.Point(3, 3);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(124, 23);
            this.buttonStart.StretchImage = false;
            this.buttonStart.TabIndex = 24;
            this.buttonStart.Text = "Start Tournament";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.buttonStart);
            this.flowLayoutPanel1.Controls.Add(this.buttonPause);
            this.flowLayoutPanel1.Controls.Add(this.buttonRefresh);
            this.flowLayoutPanel1.Controls.Add(this.buttonUpdateLobby);
            this.flowLayoutPanel1.Controls.Add(this.buttonLobbyStats);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(285, 297);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(658, 32);
            this.flowLayoutPanel1.TabIndex = 25;
            // 
            // buttonLobbyStats
            // 
            this.buttonLobbyStats.CheckBoxMode = false;
            this.buttonLobbyStats.DisableHighlightEffects = false;
            this.buttonLobbyStats.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLobbyStats.ForeColor = System.Drawing.Color.White;
            this.buttonLobbyStats.GradientBottom = System.Drawing.Color.Black;
            this.buttonLobbyStats.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonLobbyStats.IsChecked = false;
            this.buttonLobbyStats.Location = new System.Drawing.Point(523, 3);
            this.buttonLobbyStats.Name = "buttonLobbyStats";
            this.buttonLobbyStats.Size = new System.Drawing.Size(124, 23);
            this.buttonLobbyStats.StretchImage = false;
            this.buttonLobbyStats.TabIndex = 25;
            this.buttonLobbyStats.Text = "Lobby Stats";
            this.buttonLobbyStats.UseVisualStyleBackColor = true;
            this.buttonLobbyStats.Click += new System.EventHandler(this.buttonLobbyStats_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelPlayerCount,
            this.labelCurrentLevel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 334);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(943, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 26;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelPlayerCount
            // 
            this.labelPlayerCount.BackColor = System.Drawing.Color.Transparent;
            this.labelPlayerCount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPlayerCount.Name = "labelPlayerCount";
            this.labelPlayerCount.Size = new System.Drawing.Size(746, 17);
            this.labelPlayerCount.Spring = true;
            this.labelPlayerCount.Text = "Players Remaining: 0";
            // 
            // labelCurrentLevel
            // 
            this.labelCurrentLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentLevel.Name = "labelCurrentLevel";
            this.labelCurrentLevel.Size = new System.Drawing.Size(182, 17);
            this.labelCurrentLevel.Text = "Current Level: 10/20 (Ante: 0)";
            // 
            // customPanel1
            // 
            this.customPanel1.Controls.Add(this.listViewUsers);
            this.customPanel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.customPanel1.GradientEnd = System.Drawing.Color.Black;
            this.customPanel1.GradientStart = System.Drawing.Color.DimGray;
            this.customPanel1.HeaderText = "Registered Players";
            this.customPanel1.HeaderTextColor = System.Drawing.Color.White;
            this.customPanel1.HideCloseButton = true;
            this.customPanel1.Location = new System.Drawing.Point(665, 12);
            this.customPanel1.Moveable = false;
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Resizable = false;
            this.customPanel1.Size = new System.Drawing.Size(265, 274);
            this.customPanel1.TabIndex = 30;
            this.customPanel1.TitleBarColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // listViewUsers
            // 
            this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PlayerName,
            this.ChipCount,
            this.Table});
            this.listViewUsers.ForeColor = System.Drawing.Color.Black;
            this.listViewUsers.FullRowSelect = true;
            this.listViewUsers.GridLines = true;
            this.listViewUsers.Location = new System.Drawing.Point(0, 17);
            this.listViewUsers.Name = "listViewUsers";
            this.listViewUsers.Size = new System.Drawing.Size(265, 257);
            this.listViewUsers.TabIndex = 30;
            this.listViewUsers.UseCompatibleStateImageBehavior = false;
            this.listViewUsers.View = System.Windows.Forms.View.Details;
            // 
            // PlayerName
            // 
            this.PlayerName.Text = "Name";
            this.PlayerName.Width = 99;
            // 
            // ChipCount
            // 
            this.ChipCount.Text = "Chip Stack";
            this.ChipCount.Width = 96;
            // 
            // Table
            // 
            this.Table.Text = "Table";
            // 
            // panelTables
            // 
            this.panelTables.Controls.Add(this.gridTables);
            this.panelTables.Controls.Add(this.buttonSelectAll);
            this.panelTables.Controls.Add(this.buttonSelectNone);
            this.panelTables.Controls.Add(this.buttonUpdateConfiguration);
            this.panelTables.Controls.Add(this.buttonUpdateAllTables);
            this.panelTables.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelTables.GradientEnd = System.Drawing.Color.Black;
            this.panelTables.GradientStart = System.Drawing.Color.DimGray;
            this.panelTables.HeaderText = "Available Tables";
            this.panelTables.HeaderTextColor = System.Drawing.Color.White;
            this.panelTables.HideCloseButton = true;
            this.panelTables.Location = new System.Drawing.Point(305, 12);
            this.panelTables.Moveable = false;
            this.panelTables.Name = "panelTables";
            this.panelTables.Resizable = false;
            this.panelTables.Size = new System.Drawing.Size(354, 274);
            this.panelTables.TabIndex = 31;
            this.panelTables.TitleBarColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // gridTableSettings
            // 
            this.gridTableSettings.AllowUserToAddRows = false;
            this.gridTableSettings.AllowUserToDeleteRows = false;
            this.gridTableSettings.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gridTableSettings.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridTableSettings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTableSettings.BackgroundColor = System.Drawing.Color.Black;
            this.gridTableSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridTableSettings.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.gridTableSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTableSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Value});
            this.gridTableSettings.GridColor = System.Drawing.Color.White;
            this.gridTableSettings.Location = new System.Drawing.Point(0, 19);
            this.gridTableSettings.MultiSelect = false;
            this.gridTableSettings.Name = "gridTableSettings";
            this.gridTableSettings.RowHeadersVisible = false;
            this.gridTableSettings.ShowCellToolTips = false;
            this.gridTableSettings.Size = new System.Drawing.Size(282, 255);
            this.gridTableSettings.TabIndex = 32;
            this.gridTableSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridTableSettings_DataError);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Setting";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelRoomSettings
            // 
            this.panelRoomSettings.Controls.Add(this.gridTableSettings);
            this.panelRoomSettings.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelRoomSettings.GradientEnd = System.Drawing.Color.Black;
            this.panelRoomSettings.GradientStart = System.Drawing.Color.DimGray;
            this.panelRoomSettings.HeaderText = "Table Settings";
            this.panelRoomSettings.HeaderTextColor = System.Drawing.Color.White;
            this.panelRoomSettings.HideCloseButton = true;
            this.panelRoomSettings.Location = new System.Drawing.Point(12, 12);
            this.panelRoomSettings.Moveable = false;
            this.panelRoomSettings.Name = "panelRoomSettings";
            this.panelRoomSettings.Resizable = false;
            this.panelRoomSettings.Size = new System.Drawing.Size(283, 274);
            this.panelRoomSettings.TabIndex = 33;
            this.panelRoomSettings.TitleBarColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // buttonUpdateTournament
            // 
            this.buttonUpdateTournament.CheckBoxMode = false;
            this.buttonUpdateTournament.DisableHighlightEffects = false;
            this.buttonUpdateTournament.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateTournament.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateTournament.GradientBottom = System.Drawing.Color.Black;
            this.buttonUpdateTournament.GradientTop = System.Drawing.Color.Black;
            this.buttonUpdateTournament.ImageSize = new System.Drawing.Size(0, 0);
            this.buttonUpdateTournament.IsChecked = false;
            this.buttonUpdateTournament.Location = new System.Drawing.Point(12, 297);
            this.buttonUpdateTournament.Name = "buttonUpdateTournament";
            this.buttonUpdateTournament.Size = new System.Drawing.Size(133, 23);
            this.buttonUpdateTournament.StretchImage = false;
            this.buttonUpdateTournament.TabIndex = 35;
            this.buttonUpdateTournament.Text = "Update as Event";
            this.buttonUpdateTournament.UseVisualStyleBackColor = true;
            this.buttonUpdateTournament.Click += new System.EventHandler(this.buttonUpdateTournament_Click);
            // 
            // buttonOpacity
            // 
            this.buttonOpacity.CheckBoxMode = true;
            this.buttonOpacity.DisableHighlightEffects = true;
            this.buttonOpacity.GradientBottom = System.Drawing.Color.Black;
            this.buttonOpacity.GradientTop = System.Drawing.Color.Black;
            this.buttonOpacity.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpacity.Image")));
            this.buttonOpacity.ImageSize = new System.Drawing.Size(16, 16);
            this.buttonOpacity.IsChecked = false;
            this.buttonOpacity.Location = new System.Drawing.Point(152, 297);
            this.buttonOpacity.Name = "buttonOpacity";
            this.buttonOpacity.Size = new System.Drawing.Size(61, 23);
            this.buttonOpacity.StretchImage = false;
            this.buttonOpacity.TabIndex = 36;
            this.buttonOpacity.UseVisualStyleBackColor = true;
            this.buttonOpacity.Click += new System.EventHandler(this.buttonOpacity_Click);
            // 
            // formTournamentDirector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(943, 356);
            this.Controls.Add(this.buttonOpacity);
            this.Controls.Add(this.buttonUpdateTournament);
            this.Controls.Add(this.panelRoomSettings);
            this.Controls.Add(this.panelTables);
            this.Controls.Add(this.customPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "formTournamentDirector";
            this.Opacity = 0.5D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tournament Manager";
            this.Activated += new System.EventHandler(this.formTournamentDirector_Activated);
            this.Deactivate += new System.EventHandler(this.formTournamentDirector_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formTournamentDirector_FormClosing);
            this.Load += new System.EventHandler(this.formTournamentDirector_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.formTournamentDirector_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.panelTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTableSettings)).EndInit();
            this.panelRoomSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Mystic.UICommon.GelButton buttonUpdateConfiguration;
        private System.Windows.Forms.DataGridView gridTables;
        private Mystic.UICommon.GelButton buttonUpdateAllTables;
        private Mystic.UICommon.GelButton buttonSelectAll;
        private Mystic.UICommon.GelButton buttonSelectNone;
        private Mystic.UICommon.GelButton buttonPause;
        private Mystic.UICommon.GelButton buttonRefresh;
        private Mystic.UICommon.GelButton buttonUpdateLobby;
        private Mystic.UICommon.GelButton buttonStart;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelPlayerCount;
        private System.Windows.Forms.ToolStripStatusLabel labelCurrentLevel;
        private Mystic.UICommon.CustomPanel customPanel1;
        private System.Windows.Forms.ListView listViewUsers;
        private System.Windows.Forms.ColumnHeader PlayerName;
        private System.Windows.Forms.ColumnHeader ChipCount;
        private Mystic.UICommon.CustomPanel panelTables;
        private System.Windows.Forms.DataGridView gridTableSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private Mystic.UICommon.CustomPanel panelRoomSettings;
        private Mystic.UICommon.GelButton buttonUpdateTournament;
        private System.Windows.Forms.ColumnHeader Table;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Join;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Players;
        private System.Windows.Forms.DataGridViewTextBoxColumn Minutes;
        private Mystic.UICommon.GelButton buttonLobbyStats;
        private Mystic.UICommon.GelButton buttonOpacity;
    }
}
