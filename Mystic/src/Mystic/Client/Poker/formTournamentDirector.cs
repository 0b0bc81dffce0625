/*
 * Lets an operator view and edit a poker registration configuration and run a tournament by
 * sending named PokerPacket commands through the connection manager, then renders the state
 * strings that come back. Assigning GameConfig rebuilds the settings grid and a fixed 128-row
 * table grid from that object. The buttons copy the settings grid back into the same object by row
 * index and serialise it with GetState. Incoming player and tournament state is split on '#' and
 * '|' and written into the player list, status labels and table rows. The form is kept in a static
 * field and hidden rather than closed when the user closes it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Mystic.UICommon;
using Mystic.Sockets;
using Mystic.Utility;
using System.IO;
using System.Drawing;

namespace Mystic.Client.Poker
{
    public partial class formTournamentDirector : IFormInterface
    {
        /// <summary>
        /// Shared, mutable config: every read from the settings grid writes into this object, and
        /// each packet serialises it at once, so per-table sends in a loop reuse it with only
        /// TableNumber changed.
        /// </summary>
        private RegistrationDetail _tableConfig = null;
        /// <summary>
        /// Setting a config rebuilds both grids; setting null instead makes PopulateGrids ask the
        /// server for registration details with REGREQ.
        /// </summary>
        public RegistrationDetail GameConfig
        {
            get
            {
                return _tableConfig;
            }
            set
            {
                _tableConfig = value;
                PopulateGrids();
            }
        }
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed form; the closing
        /// handler hides the form through it.
        /// </summary>
        public static formTournamentDirector Instance;

        public formTournamentDirector()
        {
            Instance = this;

            InitializeComponent();
        }

        private void formTournamentDirector_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Row order here is the contract with PopulateGameConfig, which reads values back by fixed
        /// index 0 to 25; adding, removing or reordering a row here without the same change there
        /// shifts every later field. Both grids are cleared first, so unsaved edits and ticked
        /// tables are lost on each call.
        /// </summary>
        private void PopulateGrids()
        {
            if (GameConfig == null)
            {
                ConnectionManager.Instance.SendPacket(new PokerPacket("REGREQ", new string[] { "" }));
            }
            else
            {
                gridTableSettings.Rows.Clear();
                gridTables.Rows.Clear();
                gridTableSettings.Rows.Add(new object[] { "Entry Fee", GameConfig.EntryFee });
                gridTableSettings.Rows.Add(new object[] { "Required Players", GameConfig.RequiredPlayers });
                gridTableSettings.Rows.Add(new object[] { "Starting Chips", GameConfig.StartingChips });
                gridTableSettings.Rows.Add(new object[] { "Blind Round Duration", GameConfig.BlindRoundDuration });
                gridTableSettings.Rows.Add(new object[] { "Turn Time Limit", GameConfig.AllowedActionTime });
                gridTableSettings.Rows.Add(new object[] { "Progressives", GameConfig.Progressives });
                gridTableSettings.Rows.Add(new object[] { "Passholder Only", GameConfig.PassholdersOnly });
                gridTableSettings.Rows.Add(new object[] { "Advertise Initial Secs", GameConfig.AdvertiseInitialSeconds});
                gridTableSettings.Rows.Add(new object[] { "Advertise Interval Secs", GameConfig.AdvertiseIntervalSeconds});
                gridTableSettings.Rows.Add(new object[] { "Return Time Secs", GameConfig.ReturnTime});
                // Added before the files are listed, so without a tables folder the row stays as
                // text and the rows after it keep their indexes.
                gridTableSettings.Rows.Add(new object[] { "Table Background", GameConfig.TableTheme});
                try
                {
                    // Theme images are looked up in a tables folder under the process's current
                    // directory, which need not be the executable's folder.
                    string path = Path.Combine(System.Environment.CurrentDirectory, "tables");

                    string imageExtensions = "*.png|*.jpg";

                    // Each pattern is listed separately, then the results are merged and sorted by
                    // full path, so png and jpg names interleave alphabetically in the drop-down.
                    var files = imageExtensions.Split('|')
                                               .SelectMany(filter => Directory.GetFiles(path, filter))
                                               .OrderBy(x => x)
                                               .ToArray();

                    // The combo replaces the text cell of the row just added, row 10; a saved
                    // theme that is not among the listed files is not a valid combo item, and the
                    // grid's resulting DataError is cancelled by gridTableSettings_DataError.
                    DataGridViewComboBoxCell combo = new DataGridViewComboBoxCell();

                    foreach (string f in files)
                    {
                        combo.Items.Add(Path.GetFileName(f));
                    }
                    combo.Value = GameConfig.TableTheme;
                    gridTableSettings.Rows[gridTableSettings.Rows.Count - 1].Cells[1] = combo;
                }
                catch (Exception)
                {
                    
                }

                gridTableSettings.Rows.Add(new object[] { "Bounty Bonus", GameConfig.BountyBonus});
                gridTableSettings.Rows.Add(new object[] { "Bounty Count", GameConfig.BountyCount});
                gridTableSettings.Rows.Add(new object[] { "(T) Announce Lead Changes", GameConfig.AnnounceLeadChanges});
                gridTableSettings.Rows.Add(new object[] { "(T) Auto Seating", GameConfig.AutomaticSeating});
                gridTableSettings.Rows.Add(new object[] { "(T) Elimination Bonus Reward", GameConfig.EliminationBonusReward});
                gridTableSettings.Rows.Add(new object[] { "(T) Enforce IP Addresses", GameConfig.EnforceIPAddressRestriction});
                gridTableSettings.Rows.Add(new object[] { "(T) FreeRoll Payout", GameConfig.FreeRollPayout});
                gridTableSettings.Rows.Add(new object[] { "(T) Freezeout Alert", GameConfig.FreezeoutAlertCount});
                gridTableSettings.Rows.Add(new object[] { "(T) Hide Bounty", GameConfig.HideBounty});
                gridTableSettings.Rows.Add(new object[] { "(T) High Hand Bonus", GameConfig.HighHandBonusReward});
                gridTableSettings.Rows.Add(new object[] { "(T) Low Hand Bonus", GameConfig.LowHandBonusReward});
                gridTableSettings.Rows.Add(new object[] { "(T) Max Per Table", GameConfig.MaxPlayersPerTable});
                gridTableSettings.Rows.Add(new object[] { "(T) Max Players", GameConfig.MaxPlayers});
                gridTableSettings.Rows.Add(new object[] { "(T) Rake Percentage", GameConfig.Rake});
                gridTableSettings.Rows.Add(new object[] { "(T) Use Bonus Round", GameConfig.UseBonusRound});

                // Table rows are always numbered 1 to 128 as strings, with Selected cleared and
                // the button text View; ProcessTableStatus relies on row i-1 holding table i.
                for(int i = 0; i < 128; ++i)
                    gridTables.Rows.Add(new object[] { (i + 1).ToString(), false, "View" });
            }
        }

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region Gradient Paint
        /// <summary>
        /// The early return avoids building a gradient brush over an empty client rectangle, such
        /// as when the form is minimised.
        /// </summary>
        private void formTournamentDirector_Paint(object sender, PaintEventArgs e)
        {
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0) return;
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, Color.Black, Color.DimGray, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
            {
                // Bell-shaped blend with its peak 20% along the diagonal, so DimGray is strongest
                // near the top-left and fades back to Black across the rest.
                brush.SetSigmaBellShape(0.2f);
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
        #endregion

        /// <summary>
        /// Empty handler; attaching any handler keeps the grid from showing its default data-error
        /// dialog.
        /// </summary>
        private void gridTables_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Stamps the table number before reading the grid, so the serialised state names that
        /// table.
        /// </summary>
        private void PopulateGameConfig(string tableNumber)
        {
            _tableConfig.TableNumber = tableNumber;
            PopulateGameConfig();
        }
        /// <summary>
        /// Copies the settings grid back into _tableConfig by fixed row index, mirroring
        /// PopulateGrids, so the grid must already be populated and _tableConfig non-null. Numeric
        /// settings pass the cell text through ExtractNumbers; Progressives, PassholdersOnly,
        /// TableTheme and the yes/no tournament options are stored as the cell's text.
        /// </summary>
        private void PopulateGameConfig()
        {
            _tableConfig.EntryFee = Extensions.ExtractNumbers(gridTableSettings.Rows[0].Cells[1].Value.ToString());
            _tableConfig.RequiredPlayers = Extensions.ExtractNumbers(gridTableSettings.Rows[1].Cells[1].Value.ToString());
            _tableConfig.StartingChips = Extensions.ExtractNumbers(gridTableSettings.Rows[2].Cells[1].Value.ToString());
            _tableConfig.BlindRoundDuration = Extensions.ExtractNumbers(gridTableSettings.Rows[3].Cells[1].Value.ToString());
            _tableConfig.AllowedActionTime = Extensions.ExtractNumbers(gridTableSettings.Rows[4].Cells[1].Value.ToString());
            _tableConfig.Progressives = gridTableSettings.Rows[5].Cells[1].Value.ToString();
            _tableConfig.PassholdersOnly = gridTableSettings.Rows[6].Cells[1].Value.ToString();
            _tableConfig.AdvertiseInitialSeconds = Extensions.ExtractNumbers(gridTableSettings.Rows[7].Cells[1].Value.ToSafeString());
            _tableConfig.AdvertiseIntervalSeconds= Extensions.ExtractNumbers(gridTableSettings.Rows[8].Cells[1].Value.ToSafeString());
            _tableConfig.ReturnTime = Extensions.ExtractNumbers(gridTableSettings.Rows[9].Cells[1].Value.ToSafeString());
            // Row 10 is the combo cell when the tables folder was readable, otherwise the plain
            // text cell; either way its value is read as text.
            _tableConfig.TableTheme = gridTableSettings.Rows[10].Cells[1].Value.ToString();
            _tableConfig.BountyBonus = Extensions.ExtractNumbers(gridTableSettings.Rows[11].Cells[1].Value.ToString());
            _tableConfig.BountyCount = Extensions.ExtractNumbers(gridTableSettings.Rows[12].Cells[1].Value.ToString());
            _tableConfig.AnnounceLeadChanges = gridTableSettings.Rows[13].Cells[1].Value.ToSafeString();
            _tableConfig.AutomaticSeating= gridTableSettings.Rows[14].Cells[1].Value.ToSafeString();
            _tableConfig.EliminationBonusReward = Extensions.ExtractNumbers(gridTableSettings.Rows[15].Cells[1].Value.ToSafeString());
            _tableConfig.EnforceIPAddressRestriction = gridTableSettings.Rows[16].Cells[1].Value.ToSafeString();
            _tableConfig.FreeRollPayout = Extensions.ExtractNumbers(gridTableSettings.Rows[17].Cells[1].Value.ToSafeString());
            _tableConfig.FreezeoutAlertCount = Extensions.ExtractNumbers(gridTableSettings.Rows[18].Cells[1].Value.ToSafeString());
            _tableConfig.HideBounty = gridTableSettings.Rows[19].Cells[1].Value.ToSafeString();
            _tableConfig.HighHandBonusReward = Extensions.ExtractNumbers(gridTableSettings.Rows[20].Cells[1].Value.ToSafeString());
            _tableConfig.LowHandBonusReward = Extensions.ExtractNumbers(gridTableSettings.Rows[21].Cells[1].Value.ToSafeString());
            _tableConfig.MaxPlayersPerTable= Extensions.ExtractNumbers(gridTableSettings.Rows[22].Cells[1].Value.ToSafeString());
            _tableConfig.MaxPlayers = Extensions.ExtractNumbers(gridTableSettings.Rows[23].Cells[1].Value.ToSafeString());
            _tableConfig.Rake = Extensions.ExtractNumbers(gridTableSettings.Rows[24].Cells[1].Value.ToSafeString());
            _tableConfig.UseBonusRound= gridTableSettings.Rows[25].Cells[1].Value.ToSafeString();
        }

        #region Buttons
        /// <summary>
        /// Sends the edited settings as CONFIGREQUEST while keeping whatever TableNumber the config
        /// already holds; GetState(false) is used here and for per-table sends, GetState(true) only
        /// for the event-wide update.
        /// </summary>
        private void buttonUpdateConfiguration_Click(object sender, EventArgs e)
        {
            PopulateGameConfig();
            ConnectionManager.Instance.SendPacket(new PokerPacket("CONFIGREQUEST", new string[] { _tableConfig.GetState(false) }));
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridTables.Rows)
            {
                r.Cells[1].Value = true;
            }
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridTables.Rows)
            {
                r.Cells[1].Value = false;
            }
        }

        /// <summary>
        /// For each ticked row, rewrites the shared config with that row's table number and sends
        /// it immediately: the table equal to Global.Table gets CONFIGREQUEST, every other ticked
        /// table BATCHREQUEST. Example: with tables 2 and 5 ticked and Global.Table "5", table 2
        /// goes as BATCHREQUEST and table 5 as CONFIGREQUEST. Afterwards the config keeps the last
        /// ticked table's number.
        /// </summary>
        private void buttonUpdateAllTables_Click(object sender, EventArgs e)
        {
            string table;
            foreach (DataGridViewRow r in gridTables.Rows)
            {
                if (r.Cells[1].Value.ToString().ToBooleanOneZero())
                {
                    table = r.Cells[0].Value.ToString();
                    PopulateGameConfig(table);
                    if (table == Global.Table)
                        ConnectionManager.Instance.SendPacket(new PokerPacket("CONFIGREQUEST", new string[] { _tableConfig.GetState(false) }));
                    else
                        ConnectionManager.Instance.SendPacket(new PokerPacket("BATCHREQUEST", new string[] { _tableConfig.GetState(false) }));
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the View button column reacts; a header click has RowIndex -1 and is ignored. The
        /// table number sent with TOXTJUMP is read from the grid's current row.
        /// </summary>
        private void gridTables_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView d = (DataGridView)sender;

            if (d.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (e.RowIndex >= 0)
                {
                    ConnectionManager.Instance.SendPacket(new PokerPacket("TOXTJUMP", new string[] { d.CurrentRow.Cells[0].Value.ToString() }));
                }
            }
        }

        /// <summary>
        /// state[0] is the '#'-separated user list; state[1] and state[2] fill the counts, so "12"
        /// and "40" show "Players Remaining: 12/40".
        /// </summary>
        internal void ProcessPlayerState(string[] state)
        {
            ProcessUserList(state[0].Split('#'));
            labelPlayerCount.Text = "Players Remaining: {0}/{1}".FormatWith(state[1], state[2]);
        }

        /// <summary>
        /// Positional fields: 0 users, 1 level text, 2 blind schedule, 3 players remaining, 4
        /// paused flag, 5 started flag, 6 per-table cap, 7 auto seating, 8 freezeout alert count, 9
        /// max players, 10 table status. Nothing is shown until a config has been assigned.
        /// </summary>
        internal void ProcessTournamentState(string[] state)
        {
            
            if (_tableConfig == null) return;
            ProcessUserList(state[0].Split('#'));
            ProcessCurrentLevel(state[1]);
            ProcessBlindSchedule(state[2]);
            // A set paused flag makes the button offer Resume Event, otherwise Pause Event; the
            // start button is disabled once the started flag is set.
            buttonPause.Text = state[4].ToBooleanOneZero() ? "Resume Event" : "Pause Event";
            buttonStart.Enabled = !state[5].ToBooleanOneZero();
            // Server values overwrite the matching config fields, stored as strings (auto seating
            // as the bool's text), before the grids are rebuilt from them.
            _tableConfig.MaxPlayersPerTable = state[6].ToInt(2).ToString();
            _tableConfig.AutomaticSeating = state[7].ToBooleanOneZero().ToString();
            _tableConfig.FreezeoutAlertCount  = state[8].ToInt(2).ToString();
            _tableConfig.MaxPlayers = state[9].ToInt(8).ToString();
            // Rebuilding clears the table grid, so ProcessTableStatus must run after this call or
            // its values would be wiped; it also discards unsaved settings edits and ticked
            // tables.
            PopulateGrids();
            ProcessTableStatus(state[10]);
            // The denominator here is the max players value from state[9].
            labelPlayerCount.Text = "Players Remaining: {0}/{1}".FormatWith(state[3], state[9]);
        }

        /// <summary>
        /// Each '#' entry is number|players|status|minutes; field 2 goes to the Status cell, field
        /// 1 to Players and field 3 to Minutes of row number-1. Example: "5|3|Running|12" puts
        /// Running, 3 and 12 into row 4. Numbers outside 1 to 128 match no row and are skipped.
        /// </summary>
        private void ProcessTableStatus(string state)
        {
            string[] table = state.Split('#');
            foreach (string r in table)
            {
                string[] row = r.Split('|');
                for (int i =  1; i <= 128; ++i)
                {
                    if (row[0].ToInt(0) == i)
                    {
                        gridTables.Rows[i - 1].Cells[3].Value = row[2];
                        gridTables.Rows[i - 1].Cells[4].Value = row[1];
                        gridTables.Rows[i - 1].Cells[5].Value = row[3];
                        break;
                    }
                }
            }
        }

        private void ProcessBlindSchedule(string state)
        {
            
        }

        /// <summary>
        /// An empty level string shows as Not Set.
        /// </summary>
        private void ProcessCurrentLevel(string state)
        {
            labelCurrentLevel.Text = "Current Level: " + (state.Length == 0 ? "Not Set" : state);
        }

        /// <summary>
        /// Rebuilds the player list from name|chips|table entries, skipping empty ones such as the
        /// one a trailing '#' produces. A table below 1 is shown as ?, so "name|1500|0" lists as
        /// name, 1500, ?.
        /// </summary>
        private void ProcessUserList(string[] users)
        {
            listViewUsers.Items.Clear();
            string table;
            foreach (string u in users)
            {
                if (u.Length == 0) continue;
                table = u.Split('|')[2];
                if (table.ToInt(0) < 1) table = "?";
                listViewUsers.Items.Add(new ListViewItem(new string[] { u.Split('|')[0], u.Split('|')[1], table}));

               
            }
            
        }

        /// <summary>
        /// Same copy-back as Update Current, but serialised with GetState(true) and sent as
        /// EVENTCONFIG.
        /// </summary>
        private void buttonUpdateTournament_Click(object sender, EventArgs e)
        {
            PopulateGameConfig();
            ConnectionManager.Instance.SendPacket(new PokerPacket("EVENTCONFIG", new string[] { _tableConfig.GetState(true) }));
        }

        /// <summary>
        /// This and the following command buttons each send a fixed packet name with one empty
        /// argument and change nothing locally.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            ConnectionManager.Instance.SendPacket(new PokerPacket("TOXSTATE", new string[] {""}));
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            ConnectionManager.Instance.SendPacket(new PokerPacket("TOXPAUSE", new string[] {""}));
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            ConnectionManager.Instance.SendPacket(new PokerPacket("TOXSTART", new string[] {""}));
        }

        private void buttonUpdateLobby_Click(object sender, EventArgs e)
        {
            ConnectionManager.Instance.SendPacket(new PokerPacket("TOXPOSTSCORES", new string[] { "" }));
        }

        /// <summary>
        /// A user close is cancelled and the form hidden, so the same instance can be shown again;
        /// closes for other reasons go ahead.
        /// </summary>
        private void formTournamentDirector_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Instance.Hide();
            }
        }
        #endregion

        private void buttonLobbyStats_Click(object sender, EventArgs e)
        {
            ConnectionManager.Instance.SendPacket(new PokerPacket("TOXLSTATS", new string[] { "" }));
        }

        /// <summary>
        /// Cancels grid data errors, such as a theme value missing from the combo's items, so no
        /// error dialog appears.
        /// </summary>
        private void gridTableSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Whether the form dims to half opacity on losing focus; off by default.
        /// </summary>
        bool _useOpacity = false;
        /// <summary>
        /// The button is drawn as a toggle; its state is flipped here by hand and repainted with
        /// Invalidate.
        /// </summary>
        private void buttonOpacity_Click(object sender, EventArgs e)
        {
            buttonOpacity.IsChecked = !buttonOpacity.IsChecked;
            _useOpacity = buttonOpacity.IsChecked;
            buttonOpacity.Invalidate();
        }

        /// <summary>
        /// The form starts at 0.5 opacity; activation always restores full opacity, and Deactivate
        /// dims it again only when the toggle is on.
        /// </summary>
        private void formTournamentDirector_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
        }

        private void formTournamentDirector_Deactivate(object sender, EventArgs e)
        {
            if (_useOpacity)
            {
                Opacity = 0.5;
            }
        }
    }
}
